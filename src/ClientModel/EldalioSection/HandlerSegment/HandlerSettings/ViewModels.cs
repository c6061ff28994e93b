/*
 * Handler unit lookup: BaseViewModel's Id and Code plus a Name.
 */
namespace ClientModel.EldalioSection.HandlerSegment.HandlerSettings
{
    public class HandlerUnitViewModel : BaseViewModel
    {
        public string Name { get; set; }
    }
}
