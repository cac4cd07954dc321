/*
 * Plain data holder for one box label's text fields and a numeric printed marker.
 */
using System;

namespace LabelSticker.Classes
{
    public class SheetLabel
    {
        public String BoxLabel { get; set; }
        public String BoxModel { get; set; }
        public String BoxDesc { get; set; }
        public String BoxPn { get; set; }
        public int isPrinted { get; set; }
    }
}
