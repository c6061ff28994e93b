namespace ClientModel.EldalioSection.RSSegment.Assay
{
    public class RSAssayViewModel : BaseViewModel { }

    public class RSAssayItemViewModel { }
}
