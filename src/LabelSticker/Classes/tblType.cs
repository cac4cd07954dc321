
/*
 * Plain data holder for one type: an int id and its description.
 */
namespace LabelSticker.Classes
{
    public class tblType
    {
        public int TypeId { get;  set; }
        public string TypeDescription { get; set; }
    }
}
