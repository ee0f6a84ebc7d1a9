using System.Data;

namespace DL_RENRONO
{
    public class Cls_Brararel
    {
        // The procedure names the admit-card family; one row per paper of the candidate.
        public DataSet BALLB_Admitcard_Brararel(string procedure, string formNo)
        {
            return SqlHelper.ExecuteDataset(procedure, formNo);
        }
    }
}
