/*
 * Checks the edit panel's user name and password, and finds a form by number; each method calls
 * one stored function through SqlHelper.
 */
using System.Data;

namespace DL_RENRONO
{
    public class DL_Examination_Registration_Edit_Details
    {
        public DataSet Validate_Login(string username, string password)
        {
            return SqlHelper.ExecuteDataset("Validate_Login", username, password);
        }

        public DataSet Search_Ref_No(string formNo)
        {
            return SqlHelper.ExecuteDataset("Search_Ref_No", formNo);
        }
    }
}
