namespace ClientModel.EldalioSection.SecuritSegment.Assay
{
    public class SecuritAssayViewModel : BaseViewModel { }

    public class SecuritAssayItemViewModel { }

    public class SecuritProductAssayViewModel { }
}
