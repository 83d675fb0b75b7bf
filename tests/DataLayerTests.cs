using System;
using System.Data;
using Xunit;

namespace ValtaTra.Tests
{
    /// <summary>
    /// The data layer through the stand-in and MariaDB (db/ loaded into valtatra_1).
    /// </summary>
    public class DataLayerTests
    {
        [Fact]
        public void AttendanceMasterAddIsReadBackByItsDay()
        {
            PublicVariables._companyId = "1";
            PublicVariables._branchId = "1";
            string strNarration = "DataLayerTests " + Guid.NewGuid().ToString("N");
            AttendanceMasterInfo info = new AttendanceMasterInfo();
            info.Date = new DateTime(2031, 5, 17);
            info.Narration = strNarration;
            info.UserId = "1";
            info.BranchId = "1";
            info.Extra1 = "";
            info.Extra2 = "";

            string strId = new AttendanceMasterSP().AttendanceMasterAdd(info);
            DataTable dtbl = new AttendanceMasterSP().AttendanceMasterIdGetByMonth(new DateTime(2031, 5, 17, 15, 30, 0));

            Assert.NotEqual("", strId);
            DataRow[] rows = dtbl.Select("narration = '" + strNarration + "'");
            Assert.Single(rows);
            // frmDailyAttedance reads the id from column 0 and the narration from column 2.
            Assert.Equal(strId, rows[0][0].ToString());
            Assert.Equal(strNarration, rows[0][2].ToString());
        }
    }
}
