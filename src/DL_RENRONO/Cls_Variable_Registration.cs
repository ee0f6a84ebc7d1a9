namespace DL_RENRONO
{
    // The values that a page hands to the data layer: Action names the stored function.
    public class Cls_Variable_Registration
    {
        public string Action { get; set; }
        public string path { get; set; }
        public string course { get; set; }
        public string College_Code { get; set; }
    }
}
