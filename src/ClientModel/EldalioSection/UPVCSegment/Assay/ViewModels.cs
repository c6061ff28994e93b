namespace ClientModel.EldalioSection.UPVCSegment.Assay
{
    public class UPVCAssayViewModel : BaseViewModel { }

    public class UPVCAssayItemViewModel { }

    public class UPVCAssayItemProductViewModel { }
}
