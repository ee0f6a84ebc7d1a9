using System.Data;

namespace DL_RENRONO
{
    public class DL_ADMIN_DASHBOARD
    {
        // One table per subject: a row per centre with its candidates of each part.
        public DataSet Get_QP_Report_SEM(string procedure)
        {
            return SqlHelper.ExecuteDataset(procedure);
        }

        public DataSet Get_Schedule_Centre_Count()
        {
            return SqlHelper.ExecuteDataset("Get_Schedule_Centre_Count");
        }
    }
}
