using System;
using System.Data;

namespace ValtaTra
{
    /// <summary>
    /// Asks whether the current user (PublicVariables._currentUserId) may use a screen in the current
    /// branch. User "1" may do everything, as in the main menu. Any other user needs a privilege row
    /// for the screen's name (PrivilegeSP, compared exactly as the menu does); an empty action asks
    /// only for that row, while "Add", "Edit" and "Delete" also need the matching bit of the row's
    /// privilege details (PrivilegeDetailsSP).
    /// </summary>
    class CheckUserPrivilege
    {
        public bool CheckPrivilage(string strFormName, string strAction)
        {
            bool isAllowed = false;
            try
            {
                if (PublicVariables._currentUserId == "1")
                {
                    return true;
                }
                PrivilegeSP spPrivilege = new PrivilegeSP();
                DataTable dtblPrivilege = spPrivilege.PrivilegeViewAllByUserID(PublicVariables._currentUserId, PublicVariables._branchId);
                foreach (DataRow dr in dtblPrivilege.Rows)
                {
                    if (dr["formName"].ToString() == strFormName)
                    {
                        if (strAction == "")
                        {
                            isAllowed = true;
                        }
                        else
                        {
                            PrivilegeDetailsSP spPrivilegeDetails = new PrivilegeDetailsSP();
                            PrivilegeDetailsInfo infoPrivilegeDetails = spPrivilegeDetails.PrivilegeDetailsViewByprivilegeId(dr["privilegeId"].ToString());
                            if (strAction == "Add")
                            {
                                isAllowed = infoPrivilegeDetails.AddBit;
                            }
                            else if (strAction == "Edit")
                            {
                                isAllowed = infoPrivilegeDetails.EditBit;
                            }
                            else if (strAction == "Delete")
                            {
                                isAllowed = infoPrivilegeDetails.DeleteBit;
                            }
                        }
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("CUP1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            return isAllowed;
        }
    }
}
