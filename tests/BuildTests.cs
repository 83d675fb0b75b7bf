using System;
using Xunit;

namespace ValtaTra.Tests
{
    public class BuildTests
    {
        [Fact]
        public void DataConnectionTakesTheCompanyFromPublicVariables()
        {
            PublicVariables._companyId = "1";
            var con = new DBConnection();
            Assert.NotNull(con);
        }
    }
}
