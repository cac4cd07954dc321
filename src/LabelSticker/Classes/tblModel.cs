
/*
 * Plain data holder for one model: an id, a description and a PN.
 */
namespace LabelSticker.Classes
{
    public class tblModel
    {
        public int ModelId { get; set; }
        public string ModelDescription { get; set; }
        public string ModelPN { get; set; }
    }
}
