using System.Data;
using System.Web.Hosting;

namespace DL_RENRONO
{
    public class DL_College_Student_Verification
    {
        // One table per centre where the college's candidates sit.
        public DataSet Get_QP_Report_SEMESTER(string procedure, string collegeCode)
        {
            return SqlHelper.ExecuteDataset(procedure, collegeCode);
        }

        public DataSet UG_RollList_Brararel1(Cls_Variable_Registration Cls)
        {
            return SqlHelper.ExecuteDataset(Cls.Action, Cls.College_Code);
        }

        public DataSet LLB2Sem_SEATINGPLAN_Brararel(string procedure, string collegeCode)
        {
            return SqlHelper.ExecuteDataset(procedure, collegeCode);
        }

        public DataSet SEM_AttendSheet_Brararel(string procedure, string collegeCode)
        {
            return SqlHelper.ExecuteDataset(procedure, collegeCode);
        }

        // Stores the written report's path; the row that comes back holds its ~/ address,
        // worked out from the site's folder.
        public DataSet InsertTRPath(Cls_Variable_Registration Cls)
        {
            return SqlHelper.ExecuteDataset(Cls.Action, Cls.path, Cls.course, HostingEnvironment.ApplicationPhysicalPath);
        }
    }
}
