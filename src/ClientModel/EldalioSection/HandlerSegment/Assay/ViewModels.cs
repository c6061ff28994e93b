namespace ClientModel.EldalioSection.HandlerSegment.Assay
{
    public class HandlerAssayViewModel : BaseViewModel { }

    public class HandlerAssayItemViewModel { }

    public class HandlerProductAssayViewModel { }
}
