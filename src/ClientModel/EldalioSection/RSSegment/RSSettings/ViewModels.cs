/*
 * Five RS lookups, for motor, remote, unit type, unit and upload type, each adding only a Name to
 * BaseViewModel's Id and Code. RS assay lines point at them by the matching ids.
 */
namespace ClientModel.EldalioSection.RSSegment.RSSettings
{
    public class RSMotorTypeViewModel : BaseViewModel
    {
        public string Name { get; set; }
    }

    public class RSRemoteTypeViewModel : BaseViewModel
    {
        public string Name { get; set; }
    }

    public class RSUnitTypeViewModel : BaseViewModel
    {
        public string Name { get; set; }
    }

    public class RSUnitViewModel : BaseViewModel
    {
        public string Name { get; set; }
    }

    public class RSUploadTypeViewModel : BaseViewModel
    {
        public string Name { get; set; }
    }
}
