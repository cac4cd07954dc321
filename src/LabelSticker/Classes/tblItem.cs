
/*
 * Plain data holder for one item record, tied to a type and a model through their ids.
 */
namespace LabelSticker.Classes
{
    public class tblItem
    {
        public int ItemId { get; set; }
        public short? TypeId { get; set; }
        public int? ModelId { get; set; }
        public string AngularSpeed { get; set; }
        public string MechanicalPower { get; set; }
        public string Eff { get; set; }
        public string MechanicalTorque { get; set; }
        public string PN { get; set; }
        /// <summary>
        /// Nullable, so it can be true, false or unset.
        /// </summary>
        public bool? isPrinted { get; set; }
        public string SerialNo { get; set; }
    }
}
