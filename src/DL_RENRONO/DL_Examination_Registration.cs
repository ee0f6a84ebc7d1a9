/*
 * Runs the registration pages' stored functions through SqlHelper; each method names one function
 * and passes on the form number or registration ID it is given. Callers read the tables by
 * position, in the order the function returns its cursors.
 */
using System.Data;

namespace DL_RENRONO
{
    public class DL_Examination_Registration
    {
        public DataSet getprovisionaldata(string formNo)
        {
            return SqlHelper.ExecuteDataset("getprovisionaldata", formNo);
        }

        public DataSet ViewProvisionalDetail(string formNo)
        {
            return SqlHelper.ExecuteDataset("ViewProvisionalDetail", formNo);
        }

        // [0] the compulsory subjects, [1] the part subjects.
        public DataSet provisionalqualification(string registrationId)
        {
            return SqlHelper.ExecuteDataset("provisionalqualification", registrationId);
        }

        // [0] the total, [1] per college, [2] per year part and student type, [3] per student type.
        public DataSet CountCollegeStudentType()
        {
            return SqlHelper.ExecuteDataset("CountCollegeStudentType");
        }

        /// <summary>
        /// Calls the same stored function as CountCollegeStudentType, so both count pages get the
        /// same four tables.
        /// </summary>
        public DataSet CountCollegeStudentType310820()
        {
            return SqlHelper.ExecuteDataset("CountCollegeStudentType");
        }

        /// <summary>
        /// One row per candidate holding a paper flagged as viva-voce, with roll number, name,
        /// exam, subject and college.
        /// </summary>
        public DataSet VIVAVOCE()
        {
            return SqlHelper.ExecuteDataset("VIVAVOCE");
        }
    }
}
