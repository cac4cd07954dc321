/*
 * Holds an in-memory copy of one label sheet of 77 slots, A1 to K7 (rows A to K, columns 1 to 7).
 * Each slot has a model, a description, a part number and a printed flag, and the copy is kept in
 * step with the Sheet and SheetLabel tables through the DbClass given to the constructor.
 * ManageSheet returns the id of the sheet whose isCompleted is 0, or inserts a new one with 77
 * blank SheetLabel rows. AssignDbvaluesViewModelProperties copies that sheet's rows into the
 * properties, FillItemInLabel places one item in the first slot the database still shows as free,
 * and Savelabels writes every slot and the completion flag back. Each property setter raises
 * PropertyChanged with its own name, so a bound view sees every assignment these methods make.
 * FillItemInLabel picks its slot from the database and not from the properties, so Savelabels has
 * to run between two fills; otherwise the second fill lands in the same slot and overwrites the
 * first.
 */
using System;
using System.Linq;
using System.ComponentModel;
using LabelSticker.Classes;
using System.Collections.ObjectModel;

namespace LabelSticker.ViewModels
{
   /// <summary>
   /// A slot exists only as four separately named fields and four matching properties. Adding or
   /// renaming a slot means changing, together, the field list, the property list, the lookup in
   /// AssignDbvaluesViewModelProperties, the branch in FillItemInLabel, the UPDATE in Savelabels
   /// and the loop bounds in ManageSheet.
   /// </summary>
   public class LabelPrintingViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Database access object handed to the constructor and used by every query and statement
        /// in this class. This class never creates or closes it. A null passed in only fails at the
        /// first method call that dereferences it.
        /// </summary>
        DbClass db;

        #region Label 2 Vm
        /// <summary>
        /// Set only by FillItemInLabel, and only when the database shows no free slot on the sheet.
        /// Nothing else here reads or resets it, so once set it keeps that value through later
        /// fills that do find a slot.
        /// </summary>
        private int _intCount;
        /// <summary>
        /// Slot A1 state, the first of 77 groups of four fields. ManageSheet inserts its row at r =
        /// 0, c = 0, where Number2String(1, true) gives 'A' (code 65) and c + 1 gives 1. The bool
        /// mirrors SheetLabel.isPrinted, which the database keeps as an int.
        /// </summary>
        private string _strA1_model;
        private string _strA1_desc;
        private string _strA1_pn;
        private bool _A1_isprinted;

        /// <summary>
        /// Slot A2 state; ManageSheet inserts its row at r = 0, c = 1, where Number2String(1, true)
        /// gives 'A' and c + 1 gives 2.
        /// </summary>
        private string _strA2_model;
        private string _strA2_desc;
        private string _strA2_pn;
        private bool _A2_isprinted;


        /// <summary>
        /// Slot A3 state; its row comes from r = 0, c = 2 in ManageSheet, giving 'A' followed by 3.
        /// </summary>
        private string _strA3_model;
        private string _strA3_desc;
        private string _strA3_pn;
        private bool _A3_isprinted;


        /// <summary>
        /// Slot A4 state; created at r = 0, c = 3, so the label is 'A' (65 + 0) and 4.
        /// </summary>
        private string _strA4_model;
        private string _strA4_desc;
        private string _strA4_pn;
        private bool _A4_isprinted;


        /// <summary>
        /// Slot A5 state; created at r = 0, c = 4, giving the label A5.
        /// </summary>
        private string _strA5_model;
        private string _strA5_desc;
        private string _strA5_pn;
        private bool _A5_isprinted;


        /// <summary>
        /// Slot A6 state; created at r = 0, c = 5, giving 'A' and 6.
        /// </summary>
        private string _strA6_model;
        private string _strA6_desc;
        private string _strA6_pn;
        private bool _A6_isprinted;


        /// <summary>
        /// Slot A7 state, the last column of row A; created at r = 0, c = 6, the inner loop's final
        /// pass.
        /// </summary>
        private string _strA7_model;
        private string _strA7_desc;
        private string _strA7_pn;
        private bool _A7_isprinted;


        /// <summary>
        /// Slot B1 state; the outer loop's second pass, r = 1, gives Number2String(2, true) = 'B'
        /// (65 + 1), and c = 0 gives 1.
        /// </summary>
        private string _strB1_model;
        private string _strB1_desc;
        private string _strB1_pn;
        private bool _B1_isprinted;


        /// <summary>
        /// Slot B2 state; created at r = 1, c = 1, giving 'B' and 2.
        /// </summary>
        private string _strB2_model;
        private string _strB2_desc;
        private string _strB2_pn;
        private bool _B2_isprinted;


        /// <summary>
        /// Slot B3 state; created at r = 1, c = 2, since 65 + 1 is 'B' and c + 1 is 3.
        /// </summary>
        private string _strB3_model;
        private string _strB3_desc;
        private string _strB3_pn;
        private bool _B3_isprinted;


        /// <summary>
        /// Slot B4 state; created at r = 1, c = 3, giving the label B4.
        /// </summary>
        private string _strB4_model;
        private string _strB4_desc;
        private string _strB4_pn;
        private bool _B4_isprinted;


        /// <summary>
        /// Slot B5 state; created at r = 1, c = 4, giving 'B' and 5.
        /// </summary>
        private string _strB5_model;
        private string _strB5_desc;
        private string _strB5_pn;
        private bool _B5_isprinted;


        /// <summary>
        /// Slot B6 state; created at r = 1, c = 5, giving 'B' and 6.
        /// </summary>
        private string _strB6_model;
        private string _strB6_desc;
        private string _strB6_pn;
        private bool _B6_isprinted;


        /// <summary>
        /// Slot B7 state, end of row B; created at r = 1, c = 6.
        /// </summary>
        private string _strB7_model;
        private string _strB7_desc;
        private string _strB7_pn;
        private bool _B7_isprinted;


        /// <summary>
        /// Slot C1 state; r = 2 makes Number2String(3, true) return 'C' (code 67), and c = 0 gives
        /// 1.
        /// </summary>
        private string _strC1_model;
        private string _strC1_desc;
        private string _strC1_pn;
        private bool _C1_isprinted;


        /// <summary>
        /// Slot C2 state; created at r = 2, c = 1, giving 'C' and 2.
        /// </summary>
        private string _strC2_model;
        private string _strC2_desc;
        private string _strC2_pn;
        private bool _C2_isprinted;


        /// <summary>
        /// Slot C3 state; created at r = 2, c = 2, giving the label C3.
        /// </summary>
        private string _strC3_model;
        private string _strC3_desc;
        private string _strC3_pn;
        private bool _C3_isprinted;


        /// <summary>
        /// Slot C4 state; created at r = 2, c = 3, since 65 + 2 is 'C' and 3 + 1 is 4.
        /// </summary>
        private string _strC4_model;
        private string _strC4_desc;
        private string _strC4_pn;
        private bool _C4_isprinted;


        /// <summary>
        /// Slot C5 state; created at r = 2, c = 4, giving 'C' and 5.
        /// </summary>
        private string _strC5_model;
        private string _strC5_desc;
        private string _strC5_pn;
        private bool _C5_isprinted;


        /// <summary>
        /// Slot C6 state; created at r = 2, c = 5, giving 'C' and 6.
        /// </summary>
        private string _strC6_model;
        private string _strC6_desc;
        private string _strC6_pn;
        private bool _C6_isprinted;


        /// <summary>
        /// Slot C7 state, end of row C; created at r = 2, c = 6.
        /// </summary>
        private string _strC7_model;
        private string _strC7_desc;
        private string _strC7_pn;
        private bool _C7_isprinted;


        /// <summary>
        /// Slot D1 state; r = 3 gives Number2String(4, true) = 'D' (code 68), and c = 0 gives 1.
        /// </summary>
        private string _strD1_model;
        private string _strD1_desc;
        private string _strD1_pn;
        private bool _D1_isprinted;


        /// <summary>
        /// Slot D2 state; created at r = 3, c = 1, giving 'D' and 2.
        /// </summary>
        private string _strD2_model;
        private string _strD2_desc;
        private string _strD2_pn;
        private bool _D2_isprinted;


        /// <summary>
        /// Slot D3 state; created at r = 3, c = 2, giving the label D3.
        /// </summary>
        private string _strD3_model;
        private string _strD3_desc;
        private string _strD3_pn;
        private bool _D3_isprinted;


        /// <summary>
        /// Slot D4 state; created at r = 3, c = 3, since 65 + 3 is 'D' and c + 1 is 4.
        /// </summary>
        private string _strD4_model;
        private string _strD4_desc;
        private string _strD4_pn;
        private bool _D4_isprinted;


        /// <summary>
        /// Slot D5 state; created at r = 3, c = 4, giving 'D' and 5.
        /// </summary>
        private string _strD5_model;
        private string _strD5_desc;
        private string _strD5_pn;
        private bool _D5_isprinted;


        /// <summary>
        /// Slot D6 state; created at r = 3, c = 5, giving 'D' and 6.
        /// </summary>
        private string _strD6_model;
        private string _strD6_desc;
        private string _strD6_pn;
        private bool _D6_isprinted;


        /// <summary>
        /// Slot D7 state, end of row D; created at r = 3, c = 6.
        /// </summary>
        private string _strD7_model;
        private string _strD7_desc;
        private string _strD7_pn;
        private bool _D7_isprinted;


        /// <summary>
        /// Slot E1 state; r = 4 gives Number2String(5, true) = 'E' (code 69), and c = 0 gives 1.
        /// </summary>
        private string _strE1_model;
        private string _strE1_desc;
        private string _strE1_pn;
        private bool _E1_isprinted;


        /// <summary>
        /// Slot E2 state; created at r = 4, c = 1, giving 'E' and 2.
        /// </summary>
        private string _strE2_model;
        private string _strE2_desc;
        private string _strE2_pn;
        private bool _E2_isprinted;


        /// <summary>
        /// Slot E3 state; created at r = 4, c = 2, giving the label E3.
        /// </summary>
        private string _strE3_model;
        private string _strE3_desc;
        private string _strE3_pn;
        private bool _E3_isprinted;


        /// <summary>
        /// Slot E4 state; created at r = 4, c = 3, since 65 + 4 is 'E' and c + 1 is 4.
        /// </summary>
        private string _strE4_model;
        private string _strE4_desc;
        private string _strE4_pn;
        private bool _E4_isprinted;


        /// <summary>
        /// Slot E5 state; created at r = 4, c = 4, giving 'E' and 5.
        /// </summary>
        private string _strE5_model;
        private string _strE5_desc;
        private string _strE5_pn;
        private bool _E5_isprinted;


        /// <summary>
        /// Slot E6 state; created at r = 4, c = 5, giving 'E' and 6.
        /// </summary>
        private string _strE6_model;
        private string _strE6_desc;
        private string _strE6_pn;
        private bool _E6_isprinted;


        /// <summary>
        /// Slot E7 state, end of row E; created at r = 4, c = 6.
        /// </summary>
        private string _strE7_model;
        private string _strE7_desc;
        private string _strE7_pn;
        private bool _E7_isprinted;


        /// <summary>
        /// Slot F1 state; r = 5 gives Number2String(6, true) = 'F' (code 70), and c = 0 gives 1.
        /// </summary>
        private string _strF1_model;
        private string _strF1_desc;
        private string _strF1_pn;
        private bool _F1_isprinted;


        /// <summary>
        /// Slot F2 state; created at r = 5, c = 1, giving 'F' and 2.
        /// </summary>
        private string _strF2_model;
        private string _strF2_desc;
        private string _strF2_pn;
        private bool _F2_isprinted;


        /// <summary>
        /// Slot F3 state; created at r = 5, c = 2, giving the label F3.
        /// </summary>
        private string _strF3_model;
        private string _strF3_desc;
        private string _strF3_pn;
        private bool _F3_isprinted;


        /// <summary>
        /// Slot F4 state; created at r = 5, c = 3, since 65 + 5 is 'F' and c + 1 is 4.
        /// </summary>
        private string _strF4_model;
        private string _strF4_desc;
        private string _strF4_pn;
        private bool _F4_isprinted;


        /// <summary>
        /// Slot F5 state; created at r = 5, c = 4, giving 'F' and 5.
        /// </summary>
        private string _strF5_model;
        private string _strF5_desc;
        private string _strF5_pn;
        private bool _F5_isprinted;


        /// <summary>
        /// Slot F6 state; created at r = 5, c = 5, giving 'F' and 6.
        /// </summary>
        private string _strF6_model;
        private string _strF6_desc;
        private string _strF6_pn;
        private bool _F6_isprinted;


        /// <summary>
        /// Slot F7 state, end of row F; created at r = 5, c = 6.
        /// </summary>
        private string _strF7_model;
        private string _strF7_desc;
        private string _strF7_pn;
        private bool _F7_isprinted;


        /// <summary>
        /// Slot G1 state; r = 6 gives Number2String(7, true) = 'G' (code 71), and c = 0 gives 1.
        /// </summary>
        private string _strG1_model;
        private string _strG1_desc;
        private string _strG1_pn;
        private bool _G1_isprinted;


        /// <summary>
        /// Slot G2 state; created at r = 6, c = 1, giving 'G' and 2.
        /// </summary>
        private string _strG2_model;
        private string _strG2_desc;
        private string _strG2_pn;
        private bool _G2_isprinted;


        /// <summary>
        /// Slot G3 state; created at r = 6, c = 2, giving the label G3.
        /// </summary>
        private string _strG3_model;
        private string _strG3_desc;
        private string _strG3_pn;
        private bool _G3_isprinted;


        /// <summary>
        /// Slot G4 state; created at r = 6, c = 3, since 65 + 6 is 'G' and c + 1 is 4.
        /// </summary>
        private string _strG4_model;
        private string _strG4_desc;
        private string _strG4_pn;
        private bool _G4_isprinted;


        /// <summary>
        /// Slot G5 state; created at r = 6, c = 4, giving 'G' and 5.
        /// </summary>
        private string _strG5_model;
        private string _strG5_desc;
        private string _strG5_pn;
        private bool _G5_isprinted;


        /// <summary>
        /// Slot G6 state; created at r = 6, c = 5, giving 'G' and 6.
        /// </summary>
        private string _strG6_model;
        private string _strG6_desc;
        private string _strG6_pn;
        private bool _G6_isprinted;


        /// <summary>
        /// Slot G7 state, end of row G; created at r = 6, c = 6.
        /// </summary>
        private string _strG7_model;
        private string _strG7_desc;
        private string _strG7_pn;
        private bool _G7_isprinted;


        /// <summary>
        /// Slot H1 state; r = 7 gives Number2String(8, true) = 'H' (code 72), and c = 0 gives 1.
        /// </summary>
        private string _strH1_model;
        private string _strH1_desc;
        private string _strH1_pn;
        private bool _H1_isprinted;


        /// <summary>
        /// Slot H2 state; created at r = 7, c = 1, giving 'H' and 2.
        /// </summary>
        private string _strH2_model;
        private string _strH2_desc;
        private string _strH2_pn;
        private bool _H2_isprinted;


        /// <summary>
        /// Slot H3 state; created at r = 7, c = 2, giving the label H3.
        /// </summary>
        private string _strH3_model;
        private string _strH3_desc;
        private string _strH3_pn;
        private bool _H3_isprinted;


        /// <summary>
        /// Slot H4 state; created at r = 7, c = 3, since 65 + 7 is 'H' and c + 1 is 4.
        /// </summary>
        private string _strH4_model;
        private string _strH4_desc;
        private string _strH4_pn;
        private bool _H4_isprinted;


        /// <summary>
        /// Slot H5 state; created at r = 7, c = 4, giving 'H' and 5.
        /// </summary>
        private string _strH5_model;
        private string _strH5_desc;
        private string _strH5_pn;
        private bool _H5_isprinted;


        /// <summary>
        /// Slot H6 state; created at r = 7, c = 5, giving 'H' and 6.
        /// </summary>
        private string _strH6_model;
        private string _strH6_desc;
        private string _strH6_pn;
        private bool _H6_isprinted;


        /// <summary>
        /// Slot H7 state, end of row H; created at r = 7, c = 6.
        /// </summary>
        private string _strH7_model;
        private string _strH7_desc;
        private string _strH7_pn;
        private bool _H7_isprinted;


        /// <summary>
        /// Slot I1 state; r = 8 gives Number2String(9, true) = 'I' (code 73), and c = 0 gives 1.
        /// </summary>
        private string _strI1_model;
        private string _strI1_desc;
        private string _strI1_pn;
        private bool _I1_isprinted;


        /// <summary>
        /// Slot I2 state; created at r = 8, c = 1, giving 'I' and 2.
        /// </summary>
        private string _strI2_model;
        private string _strI2_desc;
        private string _strI2_pn;
        private bool _I2_isprinted;


        /// <summary>
        /// Slot I3 state; created at r = 8, c = 2, giving the label I3.
        /// </summary>
        private string _strI3_model;
        private string _strI3_desc;
        private string _strI3_pn;
        private bool _I3_isprinted;


        /// <summary>
        /// Slot I4 state; created at r = 8, c = 3, since 65 + 8 is 'I' and c + 1 is 4.
        /// </summary>
        private string _strI4_model;
        private string _strI4_desc;
        private string _strI4_pn;
        private bool _I4_isprinted;


        /// <summary>
        /// Slot I5 state; created at r = 8, c = 4, giving 'I' and 5.
        /// </summary>
        private string _strI5_model;
        private string _strI5_desc;
        private string _strI5_pn;
        private bool _I5_isprinted;


        /// <summary>
        /// Slot I6 state; created at r = 8, c = 5, giving 'I' and 6.
        /// </summary>
        private string _strI6_model;
        private string _strI6_desc;
        private string _strI6_pn;
        private bool _I6_isprinted;


        /// <summary>
        /// Slot I7 state, end of row I; created at r = 8, c = 6.
        /// </summary>
        private string _strI7_model;
        private string _strI7_desc;
        private string _strI7_pn;
        private bool _I7_isprinted;


        /// <summary>
        /// Slot J1 state; r = 9 gives Number2String(10, true) = 'J' (code 74), and c = 0 gives 1.
        /// </summary>
        private string _strJ1_model;
        private string _strJ1_desc;
        private string _strJ1_pn;
        private bool _J1_isprinted;


        /// <summary>
        /// Slot J2 state; created at r = 9, c = 1, giving 'J' and 2.
        /// </summary>
        private string _strJ2_model;
        private string _strJ2_desc;
        private string _strJ2_pn;
        private bool _J2_isprinted;


        /// <summary>
        /// Slot J3 state; created at r = 9, c = 2, giving the label J3.
        /// </summary>
        private string _strJ3_model;
        private string _strJ3_desc;
        private string _strJ3_pn;
        private bool _J3_isprinted;


        /// <summary>
        /// Slot J4 state; created at r = 9, c = 3, since 65 + 9 is 'J' and c + 1 is 4.
        /// </summary>
        private string _strJ4_model;
        private string _strJ4_desc;
        private string _strJ4_pn;
        private bool _J4_isprinted;


        /// <summary>
        /// Slot J5 state; created at r = 9, c = 4, giving 'J' and 5.
        /// </summary>
        private string _strJ5_model;
        private string _strJ5_desc;
        private string _strJ5_pn;
        private bool _J5_isprinted;


        /// <summary>
        /// Slot J6 state; created at r = 9, c = 5, giving 'J' and 6.
        /// </summary>
        private string _strJ6_model;
        private string _strJ6_desc;
        private string _strJ6_pn;
        private bool _J6_isprinted;


        /// <summary>
        /// Slot J7 state, end of row J; created at r = 9, c = 6.
        /// </summary>
        private string _strJ7_model;
        private string _strJ7_desc;
        private string _strJ7_pn;
        private bool _J7_isprinted;


        /// <summary>
        /// Slot K1 state; the outer loop's last pass, r = 10, gives Number2String(11, true) = 'K'
        /// (code 75), and c = 0 gives 1.
        /// </summary>
        private string _strK1_model;
        private string _strK1_desc;
        private string _strK1_pn;
        private bool _K1_isprinted;


        /// <summary>
        /// Slot K2 state; created at r = 10, c = 1, giving 'K' and 2.
        /// </summary>
        private string _strK2_model;
        private string _strK2_desc;
        private string _strK2_pn;
        private bool _K2_isprinted;


        /// <summary>
        /// Slot K3 state; created at r = 10, c = 2, giving the label K3.
        /// </summary>
        private string _strK3_model;
        private string _strK3_desc;
        private string _strK3_pn;
        private bool _K3_isprinted;


        /// <summary>
        /// Slot K4 state; created at r = 10, c = 3, since 65 + 10 is 'K' and c + 1 is 4.
        /// </summary>
        private string _strK4_model;
        private string _strK4_desc;
        private string _strK4_pn;
        private bool _K4_isprinted;


        /// <summary>
        /// Slot K5 state; created at r = 10, c = 4, giving 'K' and 5.
        /// </summary>
        private string _strK5_model;
        private string _strK5_desc;
        private string _strK5_pn;
        private bool _K5_isprinted;


        /// <summary>
        /// Slot K6 state; created at r = 10, c = 5, giving 'K' and 6.
        /// </summary>
        private string _strK6_model;
        private string _strK6_desc;
        private string _strK6_pn;
        private bool _K6_isprinted;


        /// <summary>
        /// Slot K7 state, the 77th and last group; created on the final pass of both loops, r = 10
        /// and c = 6.
        /// </summary>
        private string _strK7_model;
        private string _strK7_desc;
        private string _strK7_pn;
        private bool _K7_isprinted;


        #region INotifyPropertyChanged Implementation

        /// <summary>
        /// Raised from every property setter with that property's name. It is null until a listener
        /// subscribes, which RaisePropertyChangedEvent checks before calling it.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Shared by all setters. It builds one PropertyChangedEventArgs per call and passes this
        /// instance as the sender. The name passed in must match the property's name exactly for
        /// bound listeners to react, so renaming a property means changing its string too.
        /// </summary>
        protected void RaisePropertyChangedEvent(string propertyName)
        {
            // Reading the delegate into a local first means the null test and the call use the
            // same value. A listener removed on another thread between the two cannot turn the
            // call into a null dereference.
            System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;

            if (handler != null)
            {
                // Listeners run synchronously on the calling thread. An exception thrown by one
                // propagates into the setter that raised it, after the new value has already been
                // stored in the field.
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion // INotifyPropertyChanged Implementation

        /// <summary>
        /// None of the setters compare old and new values, so assigning the same value again still
        /// raises PropertyChanged. FillItemInLabel assigns 78 here each time it finds no free slot,
        /// so a listener is notified on every such call.
        /// </summary>
        public int intCount { get { return _intCount; } set { _intCount = value; RaisePropertyChangedEvent("intCount"); } }

        /// <summary>
        /// A1 is slot 1 in BoxLabel order (0 × 7 + 1). A slot counts as taken in the database when
        /// its BoxModel is not the empty text or its isPrinted is not 0. FillItemInLabel picks A1
        /// whenever A1 itself is free.
        /// </summary>
        public string strA1_model { get { return _strA1_model; } set { _strA1_model = value; RaisePropertyChangedEvent("strA1_model"); } }

        /// <summary>
        /// Description text. FillItemInLabel fills it with four lines joined by CR LF, and
        /// Savelabels writes it back with those line breaks inside the quoted literal.
        /// </summary>
        public string strA1_desc { get { return _strA1_desc; } set { _strA1_desc = value; RaisePropertyChangedEvent("strA1_desc"); } }

        /// <summary>
        /// Part number, set from the PN argument in FillItemInLabel and from BoxPn when loading.
        /// </summary>
        public string strA1_pn { get { return _strA1_pn; } set { _strA1_pn = value; RaisePropertyChangedEvent("strA1_pn"); } }

        /// <summary>
        /// Loaded through ConvertIntToBool and saved through ConvertBoolToInt. A stored isPrinted
        /// of 2 therefore reads as true and is written back as 1 after one load and save.
        /// </summary>
        public bool A1_isprinted { get { return _A1_isprinted; } set { _A1_isprinted = value; RaisePropertyChangedEvent("A1_isprinted"); } }
       

        /// <summary>
        /// A2 is slot 2 in BoxLabel order (0 × 7 + 2); FillItemInLabel picks it while A1 is taken
        /// and A2 is free.
        /// </summary>
        public string strA2_model { get { return _strA2_model; } set { _strA2_model = value; RaisePropertyChangedEvent("strA2_model"); } }

        public string strA2_desc { get { return _strA2_desc; } set { _strA2_desc = value; RaisePropertyChangedEvent("strA2_desc"); } }

        public string strA2_pn { get { return _strA2_pn; } set { _strA2_pn = value; RaisePropertyChangedEvent("strA2_pn"); } }

        public bool A2_isprinted { get { return _A2_isprinted; } set { _A2_isprinted = value; RaisePropertyChangedEvent("A2_isprinted"); } }


        /// <summary>
        /// A3 is slot 3 (0 × 7 + 3); it is picked while A1 and A2 are taken and A3 is free.
        /// </summary>
        public string strA3_model { get { return _strA3_model; } set { _strA3_model = value; RaisePropertyChangedEvent("strA3_model"); } }

        public string strA3_desc { get { return _strA3_desc; } set { _strA3_desc = value; RaisePropertyChangedEvent("strA3_desc"); } }

        public string strA3_pn { get { return _strA3_pn; } set { _strA3_pn = value; RaisePropertyChangedEvent("strA3_pn"); } }

        public bool A3_isprinted { get { return _A3_isprinted; } set { _A3_isprinted = value; RaisePropertyChangedEvent("A3_isprinted"); } }


        /// <summary>
        /// A4 is slot 4 (0 × 7 + 4); it is picked while A1 to A3 are taken and A4 is free.
        /// </summary>
        public string strA4_model { get { return _strA4_model; } set { _strA4_model = value; RaisePropertyChangedEvent("strA4_model"); } }

        public string strA4_desc { get { return _strA4_desc; } set { _strA4_desc = value; RaisePropertyChangedEvent("strA4_desc"); } }

        public string strA4_pn { get { return _strA4_pn; } set { _strA4_pn = value; RaisePropertyChangedEvent("strA4_pn"); } }

        public bool A4_isprinted { get { return _A4_isprinted; } set { _A4_isprinted = value; RaisePropertyChangedEvent("A4_isprinted"); } }


        /// <summary>
        /// A5 is slot 5 (0 × 7 + 5); it is picked while A1 to A4 are taken and A5 is free.
        /// </summary>
        public string strA5_model { get { return _strA5_model; } set { _strA5_model = value; RaisePropertyChangedEvent("strA5_model"); } }

        public string strA5_desc { get { return _strA5_desc; } set { _strA5_desc = value; RaisePropertyChangedEvent("strA5_desc"); } }

        public string strA5_pn { get { return _strA5_pn; } set { _strA5_pn = value; RaisePropertyChangedEvent("strA5_pn"); } }

        public bool A5_isprinted { get { return _A5_isprinted; } set { _A5_isprinted = value; RaisePropertyChangedEvent("A5_isprinted"); } }


        /// <summary>
        /// A6 is slot 6 (0 × 7 + 6); it is picked while A1 to A5 are taken and A6 is free.
        /// </summary>
        public string strA6_model { get { return _strA6_model; } set { _strA6_model = value; RaisePropertyChangedEvent("strA6_model"); } }

        public string strA6_desc { get { return _strA6_desc; } set { _strA6_desc = value; RaisePropertyChangedEvent("strA6_desc"); } }

        public string strA6_pn { get { return _strA6_pn; } set { _strA6_pn = value; RaisePropertyChangedEvent("strA6_pn"); } }

        public bool A6_isprinted { get { return _A6_isprinted; } set { _A6_isprinted = value; RaisePropertyChangedEvent("A6_isprinted"); } }


        /// <summary>
        /// A7 is slot 7 (0 × 7 + 7), the last of row A; it is picked while A1 to A6 are taken and
        /// A7 is free.
        /// </summary>
        public string strA7_model { get { return _strA7_model; } set { _strA7_model = value; RaisePropertyChangedEvent("strA7_model"); } }

        public string strA7_desc { get { return _strA7_desc; } set { _strA7_desc = value; RaisePropertyChangedEvent("strA7_desc"); } }

        public string strA7_pn { get { return _strA7_pn; } set { _strA7_pn = value; RaisePropertyChangedEvent("strA7_pn"); } }

        public bool A7_isprinted { get { return _A7_isprinted; } set { _A7_isprinted = value; RaisePropertyChangedEvent("A7_isprinted"); } }


        /// <summary>
        /// B1 is slot 8 (1 × 7 + 1). The text "B1" sorts after "A7", so B1 is picked only once all
        /// of row A is taken.
        /// </summary>
        public string strB1_model { get { return _strB1_model; } set { _strB1_model = value; RaisePropertyChangedEvent("strB1_model"); } }

        public string strB1_desc { get { return _strB1_desc; } set { _strB1_desc = value; RaisePropertyChangedEvent("strB1_desc"); } }

        public string strB1_pn { get { return _strB1_pn; } set { _strB1_pn = value; RaisePropertyChangedEvent("strB1_pn"); } }

        public bool B1_isprinted { get { return _B1_isprinted; } set { _B1_isprinted = value; RaisePropertyChangedEvent("B1_isprinted"); } }


        /// <summary>
        /// B2 is slot 9 (1 × 7 + 2); it is picked while A1 to B1 are taken and B2 is free.
        /// </summary>
        public string strB2_model { get { return _strB2_model; } set { _strB2_model = value; RaisePropertyChangedEvent("strB2_model"); } }

        public string strB2_desc { get { return _strB2_desc; } set { _strB2_desc = value; RaisePropertyChangedEvent("strB2_desc"); } }

        public string strB2_pn { get { return _strB2_pn; } set { _strB2_pn = value; RaisePropertyChangedEvent("strB2_pn"); } }

        public bool B2_isprinted { get { return _B2_isprinted; } set { _B2_isprinted = value; RaisePropertyChangedEvent("B2_isprinted"); } }


        /// <summary>
        /// B3 is slot 10 (1 × 7 + 3); it is picked while A1 to B2 are taken and B3 is free.
        /// </summary>
        public string strB3_model { get { return _strB3_model; } set { _strB3_model = value; RaisePropertyChangedEvent("strB3_model"); } }

        public string strB3_desc { get { return _strB3_desc; } set { _strB3_desc = value; RaisePropertyChangedEvent("strB3_desc"); } }

        public string strB3_pn { get { return _strB3_pn; } set { _strB3_pn = value; RaisePropertyChangedEvent("strB3_pn"); } }

        public bool B3_isprinted { get { return _B3_isprinted; } set { _B3_isprinted = value; RaisePropertyChangedEvent("B3_isprinted"); } }


        /// <summary>
        /// B4 is slot 11 (1 × 7 + 4); it is picked while A1 to B3 are taken and B4 is free.
        /// </summary>
        public string strB4_model { get { return _strB4_model; } set { _strB4_model = value; RaisePropertyChangedEvent("strB4_model"); } }

        public string strB4_desc { get { return _strB4_desc; } set { _strB4_desc = value; RaisePropertyChangedEvent("strB4_desc"); } }

        public string strB4_pn { get { return _strB4_pn; } set { _strB4_pn = value; RaisePropertyChangedEvent("strB4_pn"); } }

        public bool B4_isprinted { get { return _B4_isprinted; } set { _B4_isprinted = value; RaisePropertyChangedEvent("B4_isprinted"); } }


        /// <summary>
        /// B5 is slot 12 (1 × 7 + 5); it is picked while A1 to B4 are taken and B5 is free.
        /// </summary>
        public string strB5_model { get { return _strB5_model; } set { _strB5_model = value; RaisePropertyChangedEvent("strB5_model"); } }

        public string strB5_desc { get { return _strB5_desc; } set { _strB5_desc = value; RaisePropertyChangedEvent("strB5_desc"); } }

        public string strB5_pn { get { return _strB5_pn; } set { _strB5_pn = value; RaisePropertyChangedEvent("strB5_pn"); } }

        public bool B5_isprinted { get { return _B5_isprinted; } set { _B5_isprinted = value; RaisePropertyChangedEvent("B5_isprinted"); } }


        /// <summary>
        /// B6 is slot 13 (1 × 7 + 6); it is picked while A1 to B5 are taken and B6 is free.
        /// </summary>
        public string strB6_model { get { return _strB6_model; } set { _strB6_model = value; RaisePropertyChangedEvent("strB6_model"); } }

        public string strB6_desc { get { return _strB6_desc; } set { _strB6_desc = value; RaisePropertyChangedEvent("strB6_desc"); } }

        public string strB6_pn { get { return _strB6_pn; } set { _strB6_pn = value; RaisePropertyChangedEvent("strB6_pn"); } }

        public bool B6_isprinted { get { return _B6_isprinted; } set { _B6_isprinted = value; RaisePropertyChangedEvent("B6_isprinted"); } }


        /// <summary>
        /// B7 is slot 14 (1 × 7 + 7); it is picked while A1 to B6 are taken and B7 is free.
        /// </summary>
        public string strB7_model { get { return _strB7_model; } set { _strB7_model = value; RaisePropertyChangedEvent("strB7_model"); } }

        public string strB7_desc { get { return _strB7_desc; } set { _strB7_desc = value; RaisePropertyChangedEvent("strB7_desc"); } }

        public string strB7_pn { get { return _strB7_pn; } set { _strB7_pn = value; RaisePropertyChangedEvent("strB7_pn"); } }

        public bool B7_isprinted { get { return _B7_isprinted; } set { _B7_isprinted = value; RaisePropertyChangedEvent("B7_isprinted"); } }


        /// <summary>
        /// C1 is slot 15 (2 × 7 + 1), first of row C; it is picked once rows A and B are fully
        /// taken and C1 is free.
        /// </summary>
        public string strC1_model { get { return _strC1_model; } set { _strC1_model = value; RaisePropertyChangedEvent("strC1_model"); } }

        public string strC1_desc { get { return _strC1_desc; } set { _strC1_desc = value; RaisePropertyChangedEvent("strC1_desc"); } }

        public string strC1_pn { get { return _strC1_pn; } set { _strC1_pn = value; RaisePropertyChangedEvent("strC1_pn"); } }

        public bool C1_isprinted { get { return _C1_isprinted; } set { _C1_isprinted = value; RaisePropertyChangedEvent("C1_isprinted"); } }


        /// <summary>
        /// C2 is slot 16 (2 × 7 + 2); it is picked while A1 to C1 are taken and C2 is free.
        /// </summary>
        public string strC2_model { get { return _strC2_model; } set { _strC2_model = value; RaisePropertyChangedEvent("strC2_model"); } }

        public string strC2_desc { get { return _strC2_desc; } set { _strC2_desc = value; RaisePropertyChangedEvent("strC2_desc"); } }

        public string strC2_pn { get { return _strC2_pn; } set { _strC2_pn = value; RaisePropertyChangedEvent("strC2_pn"); } }

        public bool C2_isprinted { get { return _C2_isprinted; } set { _C2_isprinted = value; RaisePropertyChangedEvent("C2_isprinted"); } }


        /// <summary>
        /// C3 is slot 17 (2 × 7 + 3); it is picked while A1 to C2 are taken and C3 is free.
        /// </summary>
        public string strC3_model { get { return _strC3_model; } set { _strC3_model = value; RaisePropertyChangedEvent("strC3_model"); } }

        public string strC3_desc { get { return _strC3_desc; } set { _strC3_desc = value; RaisePropertyChangedEvent("strC3_desc"); } }

        public string strC3_pn { get { return _strC3_pn; } set { _strC3_pn = value; RaisePropertyChangedEvent("strC3_pn"); } }

        public bool C3_isprinted { get { return _C3_isprinted; } set { _C3_isprinted = value; RaisePropertyChangedEvent("C3_isprinted"); } }


        /// <summary>
        /// C4 is slot 18 (2 × 7 + 4); it is picked while A1 to C3 are taken and C4 is free.
        /// </summary>
        public string strC4_model { get { return _strC4_model; } set { _strC4_model = value; RaisePropertyChangedEvent("strC4_model"); } }

        public string strC4_desc { get { return _strC4_desc; } set { _strC4_desc = value; RaisePropertyChangedEvent("strC4_desc"); } }

        public string strC4_pn { get { return _strC4_pn; } set { _strC4_pn = value; RaisePropertyChangedEvent("strC4_pn"); } }

        public bool C4_isprinted { get { return _C4_isprinted; } set { _C4_isprinted = value; RaisePropertyChangedEvent("C4_isprinted"); } }


        /// <summary>
        /// C5 is slot 19 (2 × 7 + 5); it is picked while A1 to C4 are taken and C5 is free.
        /// </summary>
        public string strC5_model { get { return _strC5_model; } set { _strC5_model = value; RaisePropertyChangedEvent("strC5_model"); } }

        public string strC5_desc { get { return _strC5_desc; } set { _strC5_desc = value; RaisePropertyChangedEvent("strC5_desc"); } }

        public string strC5_pn { get { return _strC5_pn; } set { _strC5_pn = value; RaisePropertyChangedEvent("strC5_pn"); } }

        public bool C5_isprinted { get { return _C5_isprinted; } set { _C5_isprinted = value; RaisePropertyChangedEvent("C5_isprinted"); } }


        /// <summary>
        /// C6 is slot 20 (2 × 7 + 6); it is picked while A1 to C5 are taken and C6 is free.
        /// </summary>
        public string strC6_model { get { return _strC6_model; } set { _strC6_model = value; RaisePropertyChangedEvent("strC6_model"); } }

        public string strC6_desc { get { return _strC6_desc; } set { _strC6_desc = value; RaisePropertyChangedEvent("strC6_desc"); } }

        public string strC6_pn { get { return _strC6_pn; } set { _strC6_pn = value; RaisePropertyChangedEvent("strC6_pn"); } }

        public bool C6_isprinted { get { return _C6_isprinted; } set { _C6_isprinted = value; RaisePropertyChangedEvent("C6_isprinted"); } }


        /// <summary>
        /// C7 is slot 21 (2 × 7 + 7); it is picked while A1 to C6 are taken and C7 is free.
        /// </summary>
        public string strC7_model { get { return _strC7_model; } set { _strC7_model = value; RaisePropertyChangedEvent("strC7_model"); } }

        public string strC7_desc { get { return _strC7_desc; } set { _strC7_desc = value; RaisePropertyChangedEvent("strC7_desc"); } }

        public string strC7_pn { get { return _strC7_pn; } set { _strC7_pn = value; RaisePropertyChangedEvent("strC7_pn"); } }

        public bool C7_isprinted { get { return _C7_isprinted; } set { _C7_isprinted = value; RaisePropertyChangedEvent("C7_isprinted"); } }


        /// <summary>
        /// D1 is slot 22 (3 × 7 + 1), first of row D; it is picked once rows A to C are fully taken
        /// and D1 is free.
        /// </summary>
        public string strD1_model { get { return _strD1_model; } set { _strD1_model = value; RaisePropertyChangedEvent("strD1_model"); } }

        public string strD1_desc { get { return _strD1_desc; } set { _strD1_desc = value; RaisePropertyChangedEvent("strD1_desc"); } }

        public string strD1_pn { get { return _strD1_pn; } set { _strD1_pn = value; RaisePropertyChangedEvent("strD1_pn"); } }

        public bool D1_isprinted { get { return _D1_isprinted; } set { _D1_isprinted = value; RaisePropertyChangedEvent("D1_isprinted"); } }


        /// <summary>
        /// D2 is slot 23 (3 × 7 + 2); it is picked while A1 to D1 are taken and D2 is free.
        /// </summary>
        public string strD2_model { get { return _strD2_model; } set { _strD2_model = value; RaisePropertyChangedEvent("strD2_model"); } }

        public string strD2_desc { get { return _strD2_desc; } set { _strD2_desc = value; RaisePropertyChangedEvent("strD2_desc"); } }

        public string strD2_pn { get { return _strD2_pn; } set { _strD2_pn = value; RaisePropertyChangedEvent("strD2_pn"); } }

        public bool D2_isprinted { get { return _D2_isprinted; } set { _D2_isprinted = value; RaisePropertyChangedEvent("D2_isprinted"); } }


        /// <summary>
        /// D3 is slot 24 (3 × 7 + 3); it is picked while A1 to D2 are taken and D3 is free.
        /// </summary>
        public string strD3_model { get { return _strD3_model; } set { _strD3_model = value; RaisePropertyChangedEvent("strD3_model"); } }

        public string strD3_desc { get { return _strD3_desc; } set { _strD3_desc = value; RaisePropertyChangedEvent("strD3_desc"); } }

        public string strD3_pn { get { return _strD3_pn; } set { _strD3_pn = value; RaisePropertyChangedEvent("strD3_pn"); } }

        public bool D3_isprinted { get { return _D3_isprinted; } set { _D3_isprinted = value; RaisePropertyChangedEvent("D3_isprinted"); } }


        /// <summary>
        /// D4 is slot 25 (3 × 7 + 4); it is picked while A1 to D3 are taken and D4 is free.
        /// </summary>
        public string strD4_model { get { return _strD4_model; } set { _strD4_model = value; RaisePropertyChangedEvent("strD4_model"); } }

        public string strD4_desc { get { return _strD4_desc; } set { _strD4_desc = value; RaisePropertyChangedEvent("strD4_desc"); } }

        public string strD4_pn { get { return _strD4_pn; } set { _strD4_pn = value; RaisePropertyChangedEvent("strD4_pn"); } }

        public bool D4_isprinted { get { return _D4_isprinted; } set { _D4_isprinted = value; RaisePropertyChangedEvent("D4_isprinted"); } }


        /// <summary>
        /// D5 is slot 26 (3 × 7 + 5); it is picked while A1 to D4 are taken and D5 is free.
        /// </summary>
        public string strD5_model { get { return _strD5_model; } set { _strD5_model = value; RaisePropertyChangedEvent("strD5_model"); } }

        public string strD5_desc { get { return _strD5_desc; } set { _strD5_desc = value; RaisePropertyChangedEvent("strD5_desc"); } }

        public string strD5_pn { get { return _strD5_pn; } set { _strD5_pn = value; RaisePropertyChangedEvent("strD5_pn"); } }

        public bool D5_isprinted { get { return _D5_isprinted; } set { _D5_isprinted = value; RaisePropertyChangedEvent("D5_isprinted"); } }


        /// <summary>
        /// D6 is slot 27 (3 × 7 + 6); it is picked while A1 to D5 are taken and D6 is free.
        /// </summary>
        public string strD6_model { get { return _strD6_model; } set { _strD6_model = value; RaisePropertyChangedEvent("strD6_model"); } }

        public string strD6_desc { get { return _strD6_desc; } set { _strD6_desc = value; RaisePropertyChangedEvent("strD6_desc"); } }

        public string strD6_pn { get { return _strD6_pn; } set { _strD6_pn = value; RaisePropertyChangedEvent("strD6_pn"); } }

        public bool D6_isprinted { get { return _D6_isprinted; } set { _D6_isprinted = value; RaisePropertyChangedEvent("D6_isprinted"); } }


        /// <summary>
        /// D7 is slot 28 (3 × 7 + 7); it is picked while A1 to D6 are taken and D7 is free.
        /// </summary>
        public string strD7_model { get { return _strD7_model; } set { _strD7_model = value; RaisePropertyChangedEvent("strD7_model"); } }

        public string strD7_desc { get { return _strD7_desc; } set { _strD7_desc = value; RaisePropertyChangedEvent("strD7_desc"); } }

        public string strD7_pn { get { return _strD7_pn; } set { _strD7_pn = value; RaisePropertyChangedEvent("strD7_pn"); } }

        public bool D7_isprinted { get { return _D7_isprinted; } set { _D7_isprinted = value; RaisePropertyChangedEvent("D7_isprinted"); } }


        /// <summary>
        /// E1 is slot 29 (4 × 7 + 1), first of row E; it is picked once rows A to D are fully taken
        /// and E1 is free.
        /// </summary>
        public string strE1_model { get { return _strE1_model; } set { _strE1_model = value; RaisePropertyChangedEvent("strE1_model"); } }

        public string strE1_desc { get { return _strE1_desc; } set { _strE1_desc = value; RaisePropertyChangedEvent("strE1_desc"); } }

        public string strE1_pn { get { return _strE1_pn; } set { _strE1_pn = value; RaisePropertyChangedEvent("strE1_pn"); } }

        public bool E1_isprinted { get { return _E1_isprinted; } set { _E1_isprinted = value; RaisePropertyChangedEvent("E1_isprinted"); } }


        /// <summary>
        /// E2 is slot 30 (4 × 7 + 2); it is picked while A1 to E1 are taken and E2 is free.
        /// </summary>
        public string strE2_model { get { return _strE2_model; } set { _strE2_model = value; RaisePropertyChangedEvent("strE2_model"); } }

        public string strE2_desc { get { return _strE2_desc; } set { _strE2_desc = value; RaisePropertyChangedEvent("strE2_desc"); } }

        public string strE2_pn { get { return _strE2_pn; } set { _strE2_pn = value; RaisePropertyChangedEvent("strE2_pn"); } }

        public bool E2_isprinted { get { return _E2_isprinted; } set { _E2_isprinted = value; RaisePropertyChangedEvent("E2_isprinted"); } }


        /// <summary>
        /// E3 is slot 31 (4 × 7 + 3); it is picked while A1 to E2 are taken and E3 is free.
        /// </summary>
        public string strE3_model { get { return _strE3_model; } set { _strE3_model = value; RaisePropertyChangedEvent("strE3_model"); } }

        public string strE3_desc { get { return _strE3_desc; } set { _strE3_desc = value; RaisePropertyChangedEvent("strE3_desc"); } }

        public string strE3_pn { get { return _strE3_pn; } set { _strE3_pn = value; RaisePropertyChangedEvent("strE3_pn"); } }

        public bool E3_isprinted { get { return _E3_isprinted; } set { _E3_isprinted = value; RaisePropertyChangedEvent("E3_isprinted"); } }


        /// <summary>
        /// E4 is slot 32 (4 × 7 + 4); it is picked while A1 to E3 are taken and E4 is free.
        /// </summary>
        public string strE4_model { get { return _strE4_model; } set { _strE4_model = value; RaisePropertyChangedEvent("strE4_model"); } }

        public string strE4_desc { get { return _strE4_desc; } set { _strE4_desc = value; RaisePropertyChangedEvent("strE4_desc"); } }

        public string strE4_pn { get { return _strE4_pn; } set { _strE4_pn = value; RaisePropertyChangedEvent("strE4_pn"); } }

        public bool E4_isprinted { get { return _E4_isprinted; } set { _E4_isprinted = value; RaisePropertyChangedEvent("E4_isprinted"); } }


        /// <summary>
        /// E5 is slot 33 (4 × 7 + 5); it is picked while A1 to E4 are taken and E5 is free.
        /// </summary>
        public string strE5_model { get { return _strE5_model; } set { _strE5_model = value; RaisePropertyChangedEvent("strE5_model"); } }

        public string strE5_desc { get { return _strE5_desc; } set { _strE5_desc = value; RaisePropertyChangedEvent("strE5_desc"); } }

        public string strE5_pn { get { return _strE5_pn; } set { _strE5_pn = value; RaisePropertyChangedEvent("strE5_pn"); } }

        public bool E5_isprinted { get { return _E5_isprinted; } set { _E5_isprinted = value; RaisePropertyChangedEvent("E5_isprinted"); } }


        /// <summary>
        /// E6 is slot 34 (4 × 7 + 6); it is picked while A1 to E5 are taken and E6 is free.
        /// </summary>
        public string strE6_model { get { return _strE6_model; } set { _strE6_model = value; RaisePropertyChangedEvent("strE6_model"); } }

        public string strE6_desc { get { return _strE6_desc; } set { _strE6_desc = value; RaisePropertyChangedEvent("strE6_desc"); } }

        public string strE6_pn { get { return _strE6_pn; } set { _strE6_pn = value; RaisePropertyChangedEvent("strE6_pn"); } }

        public bool E6_isprinted { get { return _E6_isprinted; } set { _E6_isprinted = value; RaisePropertyChangedEvent("E6_isprinted"); } }


        /// <summary>
        /// E7 is slot 35 (4 × 7 + 7); it is picked while A1 to E6 are taken and E7 is free.
        /// </summary>
        public string strE7_model { get { return _strE7_model; } set { _strE7_model = value; RaisePropertyChangedEvent("strE7_model"); } }

        public string strE7_desc { get { return _strE7_desc; } set { _strE7_desc = value; RaisePropertyChangedEvent("strE7_desc"); } }

        public string strE7_pn { get { return _strE7_pn; } set { _strE7_pn = value; RaisePropertyChangedEvent("strE7_pn"); } }

        public bool E7_isprinted { get { return _E7_isprinted; } set { _E7_isprinted = value; RaisePropertyChangedEvent("E7_isprinted"); } }


        /// <summary>
        /// F1 is slot 36 (5 × 7 + 1), first of row F; it is picked once rows A to E are fully taken
        /// and F1 is free.
        /// </summary>
        public string strF1_model { get { return _strF1_model; } set { _strF1_model = value; RaisePropertyChangedEvent("strF1_model"); } }

        public string strF1_desc { get { return _strF1_desc; } set { _strF1_desc = value; RaisePropertyChangedEvent("strF1_desc"); } }

        public string strF1_pn { get { return _strF1_pn; } set { _strF1_pn = value; RaisePropertyChangedEvent("strF1_pn"); } }

        public bool F1_isprinted { get { return _F1_isprinted; } set { _F1_isprinted = value; RaisePropertyChangedEvent("F1_isprinted"); } }


        /// <summary>
        /// F2 is slot 37 (5 × 7 + 2); it is picked while A1 to F1 are taken and F2 is free.
        /// </summary>
        public string strF2_model { get { return _strF2_model; } set { _strF2_model = value; RaisePropertyChangedEvent("strF2_model"); } }

        public string strF2_desc { get { return _strF2_desc; } set { _strF2_desc = value; RaisePropertyChangedEvent("strF2_desc"); } }

        public string strF2_pn { get { return _strF2_pn; } set { _strF2_pn = value; RaisePropertyChangedEvent("strF2_pn"); } }

        public bool F2_isprinted { get { return _F2_isprinted; } set { _F2_isprinted = value; RaisePropertyChangedEvent("F2_isprinted"); } }


        /// <summary>
        /// F3 is slot 38 (5 × 7 + 3); it is picked while A1 to F2 are taken and F3 is free.
        /// </summary>
        public string strF3_model { get { return _strF3_model; } set { _strF3_model = value; RaisePropertyChangedEvent("strF3_model"); } }

        public string strF3_desc { get { return _strF3_desc; } set { _strF3_desc = value; RaisePropertyChangedEvent("strF3_desc"); } }

        public string strF3_pn { get { return _strF3_pn; } set { _strF3_pn = value; RaisePropertyChangedEvent("strF3_pn"); } }

        public bool F3_isprinted { get { return _F3_isprinted; } set { _F3_isprinted = value; RaisePropertyChangedEvent("F3_isprinted"); } }


        /// <summary>
        /// F4 is slot 39 (5 × 7 + 4); it is picked while A1 to F3 are taken and F4 is free.
        /// </summary>
        public string strF4_model { get { return _strF4_model; } set { _strF4_model = value; RaisePropertyChangedEvent("strF4_model"); } }

        public string strF4_desc { get { return _strF4_desc; } set { _strF4_desc = value; RaisePropertyChangedEvent("strF4_desc"); } }

        public string strF4_pn { get { return _strF4_pn; } set { _strF4_pn = value; RaisePropertyChangedEvent("strF4_pn"); } }

        public bool F4_isprinted { get { return _F4_isprinted; } set { _F4_isprinted = value; RaisePropertyChangedEvent("F4_isprinted"); } }


        /// <summary>
        /// F5 is slot 40 (5 × 7 + 5); it is picked while A1 to F4 are taken and F5 is free.
        /// </summary>
        public string strF5_model { get { return _strF5_model; } set { _strF5_model = value; RaisePropertyChangedEvent("strF5_model"); } }

        public string strF5_desc { get { return _strF5_desc; } set { _strF5_desc = value; RaisePropertyChangedEvent("strF5_desc"); } }

        public string strF5_pn { get { return _strF5_pn; } set { _strF5_pn = value; RaisePropertyChangedEvent("strF5_pn"); } }

        public bool F5_isprinted { get { return _F5_isprinted; } set { _F5_isprinted = value; RaisePropertyChangedEvent("F5_isprinted"); } }


        /// <summary>
        /// F6 is slot 41 (5 × 7 + 6); it is picked while A1 to F5 are taken and F6 is free.
        /// </summary>
        public string strF6_model { get { return _strF6_model; } set { _strF6_model = value; RaisePropertyChangedEvent("strF6_model"); } }

        public string strF6_desc { get { return _strF6_desc; } set { _strF6_desc = value; RaisePropertyChangedEvent("strF6_desc"); } }

        public string strF6_pn { get { return _strF6_pn; } set { _strF6_pn = value; RaisePropertyChangedEvent("strF6_pn"); } }

        public bool F6_isprinted { get { return _F6_isprinted; } set { _F6_isprinted = value; RaisePropertyChangedEvent("F6_isprinted"); } }


        /// <summary>
        /// F7 is slot 42 (5 × 7 + 7); it is picked while A1 to F6 are taken and F7 is free.
        /// </summary>
        public string strF7_model { get { return _strF7_model; } set { _strF7_model = value; RaisePropertyChangedEvent("strF7_model"); } }

        public string strF7_desc { get { return _strF7_desc; } set { _strF7_desc = value; RaisePropertyChangedEvent("strF7_desc"); } }

        public string strF7_pn { get { return _strF7_pn; } set { _strF7_pn = value; RaisePropertyChangedEvent("strF7_pn"); } }

        public bool F7_isprinted { get { return _F7_isprinted; } set { _F7_isprinted = value; RaisePropertyChangedEvent("F7_isprinted"); } }


        /// <summary>
        /// G1 is slot 43 (6 × 7 + 1), first of row G; it is picked once rows A to F are fully taken
        /// and G1 is free.
        /// </summary>
        public string strG1_model { get { return _strG1_model; } set { _strG1_model = value; RaisePropertyChangedEvent("strG1_model"); } }

        public string strG1_desc { get { return _strG1_desc; } set { _strG1_desc = value; RaisePropertyChangedEvent("strG1_desc"); } }

        public string strG1_pn { get { return _strG1_pn; } set { _strG1_pn = value; RaisePropertyChangedEvent("strG1_pn"); } }

        public bool G1_isprinted { get { return _G1_isprinted; } set { _G1_isprinted = value; RaisePropertyChangedEvent("G1_isprinted"); } }


        /// <summary>
        /// G2 is slot 44 (6 × 7 + 2); it is picked while A1 to G1 are taken and G2 is free.
        /// </summary>
        public string strG2_model { get { return _strG2_model; } set { _strG2_model = value; RaisePropertyChangedEvent("strG2_model"); } }

        public string strG2_desc { get { return _strG2_desc; } set { _strG2_desc = value; RaisePropertyChangedEvent("strG2_desc"); } }

        public string strG2_pn { get { return _strG2_pn; } set { _strG2_pn = value; RaisePropertyChangedEvent("strG2_pn"); } }

        public bool G2_isprinted { get { return _G2_isprinted; } set { _G2_isprinted = value; RaisePropertyChangedEvent("G2_isprinted"); } }


        /// <summary>
        /// G3 is slot 45 (6 × 7 + 3); it is picked while A1 to G2 are taken and G3 is free.
        /// </summary>
        public string strG3_model { get { return _strG3_model; } set { _strG3_model = value; RaisePropertyChangedEvent("strG3_model"); } }

        public string strG3_desc { get { return _strG3_desc; } set { _strG3_desc = value; RaisePropertyChangedEvent("strG3_desc"); } }

        public string strG3_pn { get { return _strG3_pn; } set { _strG3_pn = value; RaisePropertyChangedEvent("strG3_pn"); } }

        public bool G3_isprinted { get { return _G3_isprinted; } set { _G3_isprinted = value; RaisePropertyChangedEvent("G3_isprinted"); } }


        /// <summary>
        /// G4 is slot 46 (6 × 7 + 4); it is picked while A1 to G3 are taken and G4 is free.
        /// </summary>
        public string strG4_model { get { return _strG4_model; } set { _strG4_model = value; RaisePropertyChangedEvent("strG4_model"); } }

        public string strG4_desc { get { return _strG4_desc; } set { _strG4_desc = value; RaisePropertyChangedEvent("strG4_desc"); } }

        public string strG4_pn { get { return _strG4_pn; } set { _strG4_pn = value; RaisePropertyChangedEvent("strG4_pn"); } }

        public bool G4_isprinted { get { return _G4_isprinted; } set { _G4_isprinted = value; RaisePropertyChangedEvent("G4_isprinted"); } }


        /// <summary>
        /// G5 is slot 47 (6 × 7 + 5); it is picked while A1 to G4 are taken and G5 is free.
        /// </summary>
        public string strG5_model { get { return _strG5_model; } set { _strG5_model = value; RaisePropertyChangedEvent("strG5_model"); } }

        public string strG5_desc { get { return _strG5_desc; } set { _strG5_desc = value; RaisePropertyChangedEvent("strG5_desc"); } }

        public string strG5_pn { get { return _strG5_pn; } set { _strG5_pn = value; RaisePropertyChangedEvent("strG5_pn"); } }

        public bool G5_isprinted { get { return _G5_isprinted; } set { _G5_isprinted = value; RaisePropertyChangedEvent("G5_isprinted"); } }


        /// <summary>
        /// G6 is slot 48 (6 × 7 + 6); it is picked while A1 to G5 are taken and G6 is free.
        /// </summary>
        public string strG6_model { get { return _strG6_model; } set { _strG6_model = value; RaisePropertyChangedEvent("strG6_model"); } }

        public string strG6_desc { get { return _strG6_desc; } set { _strG6_desc = value; RaisePropertyChangedEvent("strG6_desc"); } }

        public string strG6_pn { get { return _strG6_pn; } set { _strG6_pn = value; RaisePropertyChangedEvent("strG6_pn"); } }

        public bool G6_isprinted { get { return _G6_isprinted; } set { _G6_isprinted = value; RaisePropertyChangedEvent("G6_isprinted"); } }


        /// <summary>
        /// G7 is slot 49 (6 × 7 + 7); it is picked while A1 to G6 are taken and G7 is free.
        /// </summary>
        public string strG7_model { get { return _strG7_model; } set { _strG7_model = value; RaisePropertyChangedEvent("strG7_model"); } }

        public string strG7_desc { get { return _strG7_desc; } set { _strG7_desc = value; RaisePropertyChangedEvent("strG7_desc"); } }

        public string strG7_pn { get { return _strG7_pn; } set { _strG7_pn = value; RaisePropertyChangedEvent("strG7_pn"); } }

        public bool G7_isprinted { get { return _G7_isprinted; } set { _G7_isprinted = value; RaisePropertyChangedEvent("G7_isprinted"); } }


        /// <summary>
        /// H1 is slot 50 (7 × 7 + 1), first of row H; it is picked once rows A to G are fully taken
        /// and H1 is free.
        /// </summary>
        public string strH1_model { get { return _strH1_model; } set { _strH1_model = value; RaisePropertyChangedEvent("strH1_model"); } }

        public string strH1_desc { get { return _strH1_desc; } set { _strH1_desc = value; RaisePropertyChangedEvent("strH1_desc"); } }

        public string strH1_pn { get { return _strH1_pn; } set { _strH1_pn = value; RaisePropertyChangedEvent("strH1_pn"); } }

        public bool H1_isprinted { get { return _H1_isprinted; } set { _H1_isprinted = value; RaisePropertyChangedEvent("H1_isprinted"); } }


        /// <summary>
        /// H2 is slot 51 (7 × 7 + 2); it is picked while A1 to H1 are taken and H2 is free.
        /// </summary>
        public string strH2_model { get { return _strH2_model; } set { _strH2_model = value; RaisePropertyChangedEvent("strH2_model"); } }

        public string strH2_desc { get { return _strH2_desc; } set { _strH2_desc = value; RaisePropertyChangedEvent("strH2_desc"); } }

        public string strH2_pn { get { return _strH2_pn; } set { _strH2_pn = value; RaisePropertyChangedEvent("strH2_pn"); } }

        public bool H2_isprinted { get { return _H2_isprinted; } set { _H2_isprinted = value; RaisePropertyChangedEvent("H2_isprinted"); } }


        /// <summary>
        /// H3 is slot 52 (7 × 7 + 3); it is picked while A1 to H2 are taken and H3 is free.
        /// </summary>
        public string strH3_model { get { return _strH3_model; } set { _strH3_model = value; RaisePropertyChangedEvent("strH3_model"); } }

        public string strH3_desc { get { return _strH3_desc; } set { _strH3_desc = value; RaisePropertyChangedEvent("strH3_desc"); } }

        public string strH3_pn { get { return _strH3_pn; } set { _strH3_pn = value; RaisePropertyChangedEvent("strH3_pn"); } }

        public bool H3_isprinted { get { return _H3_isprinted; } set { _H3_isprinted = value; RaisePropertyChangedEvent("H3_isprinted"); } }


        /// <summary>
        /// H4 is slot 53 (7 × 7 + 4); it is picked while A1 to H3 are taken and H4 is free.
        /// </summary>
        public string strH4_model { get { return _strH4_model; } set { _strH4_model = value; RaisePropertyChangedEvent("strH4_model"); } }

        public string strH4_desc { get { return _strH4_desc; } set { _strH4_desc = value; RaisePropertyChangedEvent("strH4_desc"); } }

        public string strH4_pn { get { return _strH4_pn; } set { _strH4_pn = value; RaisePropertyChangedEvent("strH4_pn"); } }

        public bool H4_isprinted { get { return _H4_isprinted; } set { _H4_isprinted = value; RaisePropertyChangedEvent("H4_isprinted"); } }


        /// <summary>
        /// H5 is slot 54 (7 × 7 + 5); it is picked while A1 to H4 are taken and H5 is free.
        /// </summary>
        public string strH5_model { get { return _strH5_model; } set { _strH5_model = value; RaisePropertyChangedEvent("strH5_model"); } }

        public string strH5_desc { get { return _strH5_desc; } set { _strH5_desc = value; RaisePropertyChangedEvent("strH5_desc"); } }

        public string strH5_pn { get { return _strH5_pn; } set { _strH5_pn = value; RaisePropertyChangedEvent("strH5_pn"); } }

        public bool H5_isprinted { get { return _H5_isprinted; } set { _H5_isprinted = value; RaisePropertyChangedEvent("H5_isprinted"); } }


        /// <summary>
        /// H6 is slot 55 (7 × 7 + 6); it is picked while A1 to H5 are taken and H6 is free.
        /// </summary>
        public string strH6_model { get { return _strH6_model; } set { _strH6_model = value; RaisePropertyChangedEvent("strH6_model"); } }

        public string strH6_desc { get { return _strH6_desc; } set { _strH6_desc = value; RaisePropertyChangedEvent("strH6_desc"); } }

        public string strH6_pn { get { return _strH6_pn; } set { _strH6_pn = value; RaisePropertyChangedEvent("strH6_pn"); } }

        public bool H6_isprinted { get { return _H6_isprinted; } set { _H6_isprinted = value; RaisePropertyChangedEvent("H6_isprinted"); } }


        /// <summary>
        /// H7 is slot 56 (7 × 7 + 7); it is picked while A1 to H6 are taken and H7 is free.
        /// </summary>
        public string strH7_model { get { return _strH7_model; } set { _strH7_model = value; RaisePropertyChangedEvent("strH7_model"); } }

        public string strH7_desc { get { return _strH7_desc; } set { _strH7_desc = value; RaisePropertyChangedEvent("strH7_desc"); } }

        public string strH7_pn { get { return _strH7_pn; } set { _strH7_pn = value; RaisePropertyChangedEvent("strH7_pn"); } }

        public bool H7_isprinted { get { return _H7_isprinted; } set { _H7_isprinted = value; RaisePropertyChangedEvent("H7_isprinted"); } }


        /// <summary>
        /// I1 is slot 57 (8 × 7 + 1), first of row I; it is picked once rows A to H are fully taken
        /// and I1 is free.
        /// </summary>
        public string strI1_model { get { return _strI1_model; } set { _strI1_model = value; RaisePropertyChangedEvent("strI1_model"); } }

        public string strI1_desc { get { return _strI1_desc; } set { _strI1_desc = value; RaisePropertyChangedEvent("strI1_desc"); } }

        public string strI1_pn { get { return _strI1_pn; } set { _strI1_pn = value; RaisePropertyChangedEvent("strI1_pn"); } }

        public bool I1_isprinted { get { return _I1_isprinted; } set { _I1_isprinted = value; RaisePropertyChangedEvent("I1_isprinted"); } }


        /// <summary>
        /// I2 is slot 58 (8 × 7 + 2); it is picked while A1 to I1 are taken and I2 is free.
        /// </summary>
        public string strI2_model { get { return _strI2_model; } set { _strI2_model = value; RaisePropertyChangedEvent("strI2_model"); } }

        public string strI2_desc { get { return _strI2_desc; } set { _strI2_desc = value; RaisePropertyChangedEvent("strI2_desc"); } }

        public string strI2_pn { get { return _strI2_pn; } set { _strI2_pn = value; RaisePropertyChangedEvent("strI2_pn"); } }

        public bool I2_isprinted { get { return _I2_isprinted; } set { _I2_isprinted = value; RaisePropertyChangedEvent("I2_isprinted"); } }


        /// <summary>
        /// I3 is slot 59 (8 × 7 + 3); it is picked while A1 to I2 are taken and I3 is free.
        /// </summary>
        public string strI3_model { get { return _strI3_model; } set { _strI3_model = value; RaisePropertyChangedEvent("strI3_model"); } }

        public string strI3_desc { get { return _strI3_desc; } set { _strI3_desc = value; RaisePropertyChangedEvent("strI3_desc"); } }

        public string strI3_pn { get { return _strI3_pn; } set { _strI3_pn = value; RaisePropertyChangedEvent("strI3_pn"); } }

        public bool I3_isprinted { get { return _I3_isprinted; } set { _I3_isprinted = value; RaisePropertyChangedEvent("I3_isprinted"); } }


        /// <summary>
        /// I4 is slot 60 (8 × 7 + 4); it is picked while A1 to I3 are taken and I4 is free.
        /// </summary>
        public string strI4_model { get { return _strI4_model; } set { _strI4_model = value; RaisePropertyChangedEvent("strI4_model"); } }

        public string strI4_desc { get { return _strI4_desc; } set { _strI4_desc = value; RaisePropertyChangedEvent("strI4_desc"); } }

        public string strI4_pn { get { return _strI4_pn; } set { _strI4_pn = value; RaisePropertyChangedEvent("strI4_pn"); } }

        public bool I4_isprinted { get { return _I4_isprinted; } set { _I4_isprinted = value; RaisePropertyChangedEvent("I4_isprinted"); } }


        /// <summary>
        /// I5 is slot 61 (8 × 7 + 5); it is picked while A1 to I4 are taken and I5 is free.
        /// </summary>
        public string strI5_model { get { return _strI5_model; } set { _strI5_model = value; RaisePropertyChangedEvent("strI5_model"); } }

        public string strI5_desc { get { return _strI5_desc; } set { _strI5_desc = value; RaisePropertyChangedEvent("strI5_desc"); } }

        public string strI5_pn { get { return _strI5_pn; } set { _strI5_pn = value; RaisePropertyChangedEvent("strI5_pn"); } }

        public bool I5_isprinted { get { return _I5_isprinted; } set { _I5_isprinted = value; RaisePropertyChangedEvent("I5_isprinted"); } }


        /// <summary>
        /// I6 is slot 62 (8 × 7 + 6); it is picked while A1 to I5 are taken and I6 is free.
        /// </summary>
        public string strI6_model { get { return _strI6_model; } set { _strI6_model = value; RaisePropertyChangedEvent("strI6_model"); } }

        public string strI6_desc { get { return _strI6_desc; } set { _strI6_desc = value; RaisePropertyChangedEvent("strI6_desc"); } }

        public string strI6_pn { get { return _strI6_pn; } set { _strI6_pn = value; RaisePropertyChangedEvent("strI6_pn"); } }

        public bool I6_isprinted { get { return _I6_isprinted; } set { _I6_isprinted = value; RaisePropertyChangedEvent("I6_isprinted"); } }


        /// <summary>
        /// I7 is slot 63 (8 × 7 + 7); it is picked while A1 to I6 are taken and I7 is free.
        /// </summary>
        public string strI7_model { get { return _strI7_model; } set { _strI7_model = value; RaisePropertyChangedEvent("strI7_model"); } }

        public string strI7_desc { get { return _strI7_desc; } set { _strI7_desc = value; RaisePropertyChangedEvent("strI7_desc"); } }

        public string strI7_pn { get { return _strI7_pn; } set { _strI7_pn = value; RaisePropertyChangedEvent("strI7_pn"); } }

        public bool I7_isprinted { get { return _I7_isprinted; } set { _I7_isprinted = value; RaisePropertyChangedEvent("I7_isprinted"); } }


        public string strJ1_model { get { return _strJ1_model; } set { _strJ1_model = value; RaisePropertyChangedEvent("strJ1_model"); } }

        public string strJ1_desc { get { return _strJ1_desc; } set { _strJ1_desc = value; RaisePropertyChangedEvent("strJ1_desc"); } }

        public string strJ1_pn { get { return _strJ1_pn; } set { _strJ1_pn = value; RaisePropertyChangedEvent("strJ1_pn"); } }

        public bool J1_isprinted { get { return _J1_isprinted; } set { _J1_isprinted = value; RaisePropertyChangedEvent("J1_isprinted"); } }


        /// <summary>
        /// J2 is slot 65 (9 × 7 + 2); it is picked while A1 to J1 are taken and J2 is free.
        /// </summary>
        public string strJ2_model { get { return _strJ2_model; } set { _strJ2_model = value; RaisePropertyChangedEvent("strJ2_model"); } }

        public string strJ2_desc { get { return _strJ2_desc; } set { _strJ2_desc = value; RaisePropertyChangedEvent("strJ2_desc"); } }

        public string strJ2_pn { get { return _strJ2_pn; } set { _strJ2_pn = value; RaisePropertyChangedEvent("strJ2_pn"); } }

        public bool J2_isprinted { get { return _J2_isprinted; } set { _J2_isprinted = value; RaisePropertyChangedEvent("J2_isprinted"); } }


        /// <summary>
        /// J3 is slot 66 (9 × 7 + 3); it is picked while A1 to J2 are taken and J3 is free.
        /// </summary>
        public string strJ3_model { get { return _strJ3_model; } set { _strJ3_model = value; RaisePropertyChangedEvent("strJ3_model"); } }

        public string strJ3_desc { get { return _strJ3_desc; } set { _strJ3_desc = value; RaisePropertyChangedEvent("strJ3_desc"); } }

        public string strJ3_pn { get { return _strJ3_pn; } set { _strJ3_pn = value; RaisePropertyChangedEvent("strJ3_pn"); } }

        public bool J3_isprinted { get { return _J3_isprinted; } set { _J3_isprinted = value; RaisePropertyChangedEvent("J3_isprinted"); } }


        /// <summary>
        /// J4 is slot 67 (9 × 7 + 4); it is picked while A1 to J3 are taken and J4 is free.
        /// </summary>
        public string strJ4_model { get { return _strJ4_model; } set { _strJ4_model = value; RaisePropertyChangedEvent("strJ4_model"); } }

        public string strJ4_desc { get { return _strJ4_desc; } set { _strJ4_desc = value; RaisePropertyChangedEvent("strJ4_desc"); } }

        public string strJ4_pn { get { return _strJ4_pn; } set { _strJ4_pn = value; RaisePropertyChangedEvent("strJ4_pn"); } }

        public bool J4_isprinted { get { return _J4_isprinted; } set { _J4_isprinted = value; RaisePropertyChangedEvent("J4_isprinted"); } }


        /// <summary>
        /// J5 is slot 68 (9 × 7 + 5); it is picked while A1 to J4 are taken and J5 is free.
        /// </summary>
        public string strJ5_model { get { return _strJ5_model; } set { _strJ5_model = value; RaisePropertyChangedEvent("strJ5_model"); } }

        public string strJ5_desc { get { return _strJ5_desc; } set { _strJ5_desc = value; RaisePropertyChangedEvent("strJ5_desc"); } }

        public string strJ5_pn { get { return _strJ5_pn; } set { _strJ5_pn = value; RaisePropertyChangedEvent("strJ5_pn"); } }

        public bool J5_isprinted { get { return _J5_isprinted; } set { _J5_isprinted = value; RaisePropertyChangedEvent("J5_isprinted"); } }


        /// <summary>
        /// J6 is slot 69 (9 × 7 + 6); it is picked while A1 to J5 are taken and J6 is free.
        /// </summary>
        public string strJ6_model { get { return _strJ6_model; } set { _strJ6_model = value; RaisePropertyChangedEvent("strJ6_model"); } }

        public string strJ6_desc { get { return _strJ6_desc; } set { _strJ6_desc = value; RaisePropertyChangedEvent("strJ6_desc"); } }

        public string strJ6_pn { get { return _strJ6_pn; } set { _strJ6_pn = value; RaisePropertyChangedEvent("strJ6_pn"); } }

        public bool J6_isprinted { get { return _J6_isprinted; } set { _J6_isprinted = value; RaisePropertyChangedEvent("J6_isprinted"); } }


        /// <summary>
        /// J7 is slot 70 (9 × 7 + 7); it is picked while A1 to J6 are taken and J7 is free.
        /// </summary>
        public string strJ7_model { get { return _strJ7_model; } set { _strJ7_model = value; RaisePropertyChangedEvent("strJ7_model"); } }

        public string strJ7_desc { get { return _strJ7_desc; } set { _strJ7_desc = value; RaisePropertyChangedEvent("strJ7_desc"); } }

        public string strJ7_pn { get { return _strJ7_pn; } set { _strJ7_pn = value; RaisePropertyChangedEvent("strJ7_pn"); } }

        public bool J7_isprinted { get { return _J7_isprinted; } set { _J7_isprinted = value; RaisePropertyChangedEvent("J7_isprinted"); } }


        /// <summary>
        /// K1 is slot 71 (10 × 7 + 1), first of the last row; it is picked once rows A to J are
        /// fully taken and K1 is free.
        /// </summary>
        public string strK1_model { get { return _strK1_model; } set { _strK1_model = value; RaisePropertyChangedEvent("strK1_model"); } }

        public string strK1_desc { get { return _strK1_desc; } set { _strK1_desc = value; RaisePropertyChangedEvent("strK1_desc"); } }

        public string strK1_pn { get { return _strK1_pn; } set { _strK1_pn = value; RaisePropertyChangedEvent("strK1_pn"); } }

        public bool K1_isprinted { get { return _K1_isprinted; } set { _K1_isprinted = value; RaisePropertyChangedEvent("K1_isprinted"); } }


        /// <summary>
        /// K2 is slot 72 (10 × 7 + 2); it is picked while A1 to K1 are taken and K2 is free.
        /// </summary>
        public string strK2_model { get { return _strK2_model; } set { _strK2_model = value; RaisePropertyChangedEvent("strK2_model"); } }

        public string strK2_desc { get { return _strK2_desc; } set { _strK2_desc = value; RaisePropertyChangedEvent("strK2_desc"); } }

        public string strK2_pn { get { return _strK2_pn; } set { _strK2_pn = value; RaisePropertyChangedEvent("strK2_pn"); } }

        public bool K2_isprinted { get { return _K2_isprinted; } set { _K2_isprinted = value; RaisePropertyChangedEvent("K2_isprinted"); } }


        /// <summary>
        /// K3 is slot 73 (10 × 7 + 3); it is picked while A1 to K2 are taken and K3 is free.
        /// </summary>
        public string strK3_model { get { return _strK3_model; } set { _strK3_model = value; RaisePropertyChangedEvent("strK3_model"); } }

        public string strK3_desc { get { return _strK3_desc; } set { _strK3_desc = value; RaisePropertyChangedEvent("strK3_desc"); } }

        public string strK3_pn { get { return _strK3_pn; } set { _strK3_pn = value; RaisePropertyChangedEvent("strK3_pn"); } }

        public bool K3_isprinted { get { return _K3_isprinted; } set { _K3_isprinted = value; RaisePropertyChangedEvent("K3_isprinted"); } }


        /// <summary>
        /// K4 is slot 74 (10 × 7 + 4); it is picked while A1 to K3 are taken and K4 is free.
        /// </summary>
        public string strK4_model { get { return _strK4_model; } set { _strK4_model = value; RaisePropertyChangedEvent("strK4_model"); } }

        public string strK4_desc { get { return _strK4_desc; } set { _strK4_desc = value; RaisePropertyChangedEvent("strK4_desc"); } }

        public string strK4_pn { get { return _strK4_pn; } set { _strK4_pn = value; RaisePropertyChangedEvent("strK4_pn"); } }

        public bool K4_isprinted { get { return _K4_isprinted; } set { _K4_isprinted = value; RaisePropertyChangedEvent("K4_isprinted"); } }


        /// <summary>
        /// K5 is slot 75 (10 × 7 + 5); it is picked while A1 to K4 are taken and K5 is free.
        /// </summary>
        public string strK5_model { get { return _strK5_model; } set { _strK5_model = value; RaisePropertyChangedEvent("strK5_model"); } }

        public string strK5_desc { get { return _strK5_desc; } set { _strK5_desc = value; RaisePropertyChangedEvent("strK5_desc"); } }

        public string strK5_pn { get { return _strK5_pn; } set { _strK5_pn = value; RaisePropertyChangedEvent("strK5_pn"); } }

        public bool K5_isprinted { get { return _K5_isprinted; } set { _K5_isprinted = value; RaisePropertyChangedEvent("K5_isprinted"); } }


        /// <summary>
        /// K6 is slot 76 (10 × 7 + 6); it is picked while A1 to K5 are taken and K6 is free.
        /// </summary>
        public string strK6_model { get { return _strK6_model; } set { _strK6_model = value; RaisePropertyChangedEvent("strK6_model"); } }

        public string strK6_desc { get { return _strK6_desc; } set { _strK6_desc = value; RaisePropertyChangedEvent("strK6_desc"); } }

        public string strK6_pn { get { return _strK6_pn; } set { _strK6_pn = value; RaisePropertyChangedEvent("strK6_pn"); } }

        public bool K6_isprinted { get { return _K6_isprinted; } set { _K6_isprinted = value; RaisePropertyChangedEvent("K6_isprinted"); } }


        /// <summary>
        /// K7 is slot 77 (10 × 7 + 7), the last. Once it is taken in the database, FillItemInLabel
        /// finds no free row and assigns intCount instead.
        /// </summary>
        public string strK7_model { get { return _strK7_model; } set { _strK7_model = value; RaisePropertyChangedEvent("strK7_model"); } }

        public string strK7_desc { get { return _strK7_desc; } set { _strK7_desc = value; RaisePropertyChangedEvent("strK7_desc"); } }

        public string strK7_pn { get { return _strK7_pn; } set { _strK7_pn = value; RaisePropertyChangedEvent("strK7_pn"); } }

        public bool K7_isprinted { get { return _K7_isprinted; } set { _K7_isprinted = value; RaisePropertyChangedEvent("K7_isprinted"); } }
        #endregion

        /// <summary>
        /// Holds the SQL text most recently built by whichever method ran last. Every method
        /// assigns it before use, so nothing carries over from one call to the next; ManageSheet's
        /// slot loop overwrites it 77 times.
        /// </summary>
        string strsql = "";
        /// <summary>
        /// Only stores the database object; no query runs here. All slot strings therefore start as
        /// null, all printed flags as false and intCount as 0 until
        /// AssignDbvaluesViewModelProperties or FillItemInLabel runs.
        /// </summary>
        public LabelPrintingViewModel(DbClass _db)
        {
            db = _db;
        }


        //Manage sheets
        /// <summary>
        /// If exist in db return sheet id. Otherwise insert new sheet and return inserted id.
        /// If an insert fails, the rows inserted so far are deleted and InvalidOperationException
        /// is thrown.
        /// </summary>
        /// <returns></returns>
        public int ManageSheet()
        {
            //check sheet exist in db
            string strsql0 = "select * from Sheet where isCompleted=0";
            // getValue returns the query result as text, and only the empty text means there is no
            // open sheet. Any other text is parsed with int.Parse below as the sheet id, so the
            // value getValue yields for this select * query has to be the integer id.
            string ret = db.getValue(strsql0);
            // Only the exact empty string selects the insert path. A null result is not equal to
            // "" and goes to the else branch, where int.Parse(null) throws ArgumentNullException.
            if(ret=="")
            {
                //insert new sheet
                double id = 0;
                // id starts at 0 and stays 0 until an identity is known. The catch uses that to
                // decide whether any rows exist to delete.
                try
                {
                    // Only isCompleted is supplied, set to 0, so the new sheet is the one the
                    // select above finds on the next call until Savelabels marks it otherwise.
                    strsql = "Insert into Sheet(isCompleted) values(0)";
                    // id is a double and is joined into each slot INSERT through double's
                    // ToString, so an identity of 42 puts the text 42 into the SheetId value.
                    id = db.getIdentityAfterInsert(strsql);
                    // DbClass reports a failed statement by returning 0 or false, not by throwing.
                    if (id == 0) throw new InvalidOperationException("The new label sheet could not be saved.");
                    //create all labels for this sheet in SheetLabel table
                    for (int r = 0; r < 11; r++)
                    {
                        // r runs from 0 to 10 and c from 0 to 6, giving 11 × 7 = 77 inserts in
                        // row-major order. Worked case: r = 2, c = 3 gives Number2String(3, true)
                        // = "C" and (3 + 1).ToString() = "4", so BoxLabel is C4; r = 10, c = 6
                        // gives K7.
                        for (int c = 0; c < 7; c++)
                        {
                            //label
                            strsql = "Insert into SheetLabel(BoxLabel,BoxModel,BoxDesc,BoxPn,isPrinted,SheetId) values('" +  Number2String(r + 1, true)+ (c + 1).ToString() + "','','','',0," + id + ") ";
                            // A false from execSQL stops the loop at that slot, and the catch
                            // deletes the slots inserted so far together with the sheet row. New
                            // rows start with empty model, description and part number and
                            // isPrinted 0, which is exactly the free state FillItemInLabel's query
                            // looks for.
                            if (!db.execSQL(strsql)) throw new InvalidOperationException("The stickers of the new label sheet could not be saved.");
                        }
                    }
                    // The identity comes back as a double. Converting it to text and back with
                    // int.Parse works only for a whole number within int range that ToString
                    // writes without an exponent. Any other value throws, and the catch below
                    // deletes the rows and passes that exception on.
                    return  int.Parse(id.ToString());
                }
                catch (Exception)
                {
                    // Any failure in the sheet insert or the slot loop removes the slot rows and
                    // the sheet row inserted so far, and the error is passed on to the caller.
                    if (id != 0)
                    {
                        // Slot rows are removed first and the sheet row second, so no SheetLabel
                        // row is left referring to a SheetId that no longer exists in Sheet. The
                        // id is passed as a separate argument to execSQL instead of being joined
                        // into the text.
                        db.execSQL("Delete from SheetLabel where SheetId=?", id);
                        // This runs whatever the slot delete above returned, since neither result
                        // changes the control flow; the exception is rethrown after both.
                        db.execSQL("Delete from Sheet where SheetId=?", id);
                    }
                    // A bare throw rethrows the caught exception with its original stack trace, so
                    // the caller sees the exception raised inside the try, not a new one.
                    throw;
                }
            }
            else
            {
                // int.Parse throws FormatException on text that is not an integer; there is
                // nothing to delete on this path.
                return int.Parse(ret);
            }
        }
        /// <summary>
        /// Overwrites all 77 slots' properties from the SheetLabel rows of the given sheet,
        /// typically an id returned by ManageSheet. Every assignment goes through a setter, so a
        /// full load raises 77 × 4 = 308 PropertyChanged events.
        /// </summary>
        public void AssignDbvaluesViewModelProperties(int sheetid)
        {
            // sheetid is an int, so joining it into the text adds only digits and possibly a
            // leading minus sign. Rows come back in whatever order the database returns them; the
            // lookups below search by label, so their order does not matter.
            strsql = "select BoxLabel,BoxModel,BoxDesc,BoxPn,isPrinted from SheetLabel where SheetId = " +sheetid;
            // The reader's rows are mapped to SheetLabel objects by DataReaderMapToList and copied
            // into a new collection, which serves here only as a list to search.
            ObservableCollection<SheetLabel> obj = new ObservableCollection<SheetLabel>(DbClass.DataReaderMapToList<SheetLabel>(db.GetReader(strsql)));
            if(obj!=null)
            {
                // With zero rows nothing below runs, and the properties keep their previous
                // values, which may belong to another sheet or be the constructor's nulls.
                if(obj.Count>0)
                {
                    // Contains matches any label holding the text "A1". Every label ManageSheet
                    // creates is exactly one letter and one digit, so only the A1 row matches. If
                    // that row is missing, FirstOrDefault returns null and the next line throws
                    // NullReferenceException.
                    SheetLabel sl = obj.Where(x => x.BoxLabel.Contains("A1")).FirstOrDefault();
                    // Values are copied as the mapper stored them. A null string here is later
                    // written back by Savelabels as the empty text, because joining null into a
                    // string adds nothing.
                    strA1_model = sl.BoxModel; strA1_desc = sl.BoxDesc; strA1_pn = sl.BoxPn; A1_isprinted = ConvertIntToBool(sl.isPrinted);
                    sl = obj.Where(x => x.BoxLabel.Contains("A2")).FirstOrDefault();
                    strA2_model = sl.BoxModel; strA2_desc = sl.BoxDesc; strA2_pn = sl.BoxPn; A2_isprinted = ConvertIntToBool(sl.isPrinted);
                    sl = obj.Where(x => x.BoxLabel.Contains("A3")).FirstOrDefault();
                    strA3_model = sl.BoxModel; strA3_desc = sl.BoxDesc; strA3_pn = sl.BoxPn; A3_isprinted = ConvertIntToBool(sl.isPrinted);
                    sl = obj.Where(x => x.BoxLabel.Contains("A4")).FirstOrDefault();
                    strA4_model = sl.BoxModel; strA4_desc = sl.BoxDesc; strA4_pn = sl.BoxPn; A4_isprinted = ConvertIntToBool(sl.isPrinted);
                    sl = obj.Where(x => x.BoxLabel.Contains("A5")).FirstOrDefault();
                    strA5_model = sl.BoxModel; strA5_desc = sl.BoxDesc; strA5_pn = sl.BoxPn; A5_isprinted = ConvertIntToBool(sl.isPrinted);
                    sl = obj.Where(x => x.BoxLabel.Contains("A6")).FirstOrDefault();
                    strA6_model = sl.BoxModel; strA6_desc = sl.BoxDesc; strA6_pn = sl.BoxPn; A6_isprinted = ConvertIntToBool(sl.isPrinted);
                    sl = obj.Where(x => x.BoxLabel.Contains("A7")).FirstOrDefault();
                    strA7_model = sl.BoxModel; strA7_desc = sl.BoxDesc; strA7_pn = sl.BoxPn; A7_isprinted = ConvertIntToBool(sl.isPrinted);
                    // Row B starts here, slots 8 to 14. Each lookup scans the collection from the
                    // start, so a full load costs 77 scans of up to 77 rows each.
                    sl = obj.Where(x => x.BoxLabel.Contains("B1")).FirstOrDefault();
                    strB1_model = sl.BoxModel; strB1_desc = sl.BoxDesc; strB1_pn = sl.BoxPn; B1_isprinted = ConvertIntToBool(sl.isPrinted);
                    sl = obj.Where(x => x.BoxLabel.Contains("B2")).FirstOrDefault();
                    strB2_model = sl.BoxModel; strB2_desc = sl.BoxDesc; strB2_pn = sl.BoxPn; B2_isprinted = ConvertIntToBool(sl.isPrinted);
                    sl = obj.Where(x => x.BoxLabel.Contains("B3")).FirstOrDefault();
                    strB3_model = sl.BoxModel; strB3_desc = sl.BoxDesc; strB3_pn = sl.BoxPn; B3_isprinted = ConvertIntToBool(sl.isPrinted);
                    sl = obj.Where(x => x.BoxLabel.Contains("B4")).FirstOrDefault();
                    strB4_model = sl.BoxModel; strB4_desc = sl.BoxDesc; strB4_pn = sl.BoxPn; B4_isprinted = ConvertIntToBool(sl.isPrinted);
                    sl = obj.Where(x => x.BoxLabel.Contains("B5")).FirstOrDefault();
                    strB5_model = sl.BoxModel; strB5_desc = sl.BoxDesc; strB5_pn = sl.BoxPn; B5_isprinted = ConvertIntToBool(sl.isPrinted);
                    sl = obj.Where(x => x.BoxLabel.Contains("B6")).FirstOrDefault();
                    strB6_model = sl.BoxModel; strB6_desc = sl.BoxDesc; strB6_pn = sl.BoxPn; B6_isprinted = ConvertIntToBool(sl.isPrinted);
                    sl = obj.Where(x => x.BoxLabel.Contains("B7")).FirstOrDefault();
                    strB7_model = sl.BoxModel; strB7_desc = sl.BoxDesc; strB7_pn = sl.BoxPn; B7_isprinted = ConvertIntToBool(sl.isPrinted);
                    // Row C, slots 15 to 21. If two rows shared a label, the one the reader
                    // returned first would win, because FirstOrDefault stops at the first match.
                    sl = obj.Where(x => x.BoxLabel.Contains("C1")).FirstOrDefault();
                    strC1_model = sl.BoxModel; strC1_desc = sl.BoxDesc; strC1_pn = sl.BoxPn; C1_isprinted = ConvertIntToBool(sl.isPrinted);
                    sl = obj.Where(x => x.BoxLabel.Contains("C2")).FirstOrDefault();
                    strC2_model = sl.BoxModel; strC2_desc = sl.BoxDesc; strC2_pn = sl.BoxPn; C2_isprinted = ConvertIntToBool(sl.isPrinted);
                    sl = obj.Where(x => x.BoxLabel.Contains("C3")).FirstOrDefault();
                    strC3_model = sl.BoxModel; strC3_desc = sl.BoxDesc; strC3_pn = sl.BoxPn; C3_isprinted = ConvertIntToBool(sl.isPrinted);
                    sl = obj.Where(x => x.BoxLabel.Contains("C4")).FirstOrDefault();
                    strC4_model = sl.BoxModel; strC4_desc = sl.BoxDesc; strC4_pn = sl.BoxPn; C4_isprinted = ConvertIntToBool(sl.isPrinted);
                    sl = obj.Where(x => x.BoxLabel.Contains("C5")).FirstOrDefault();
                    strC5_model = sl.BoxModel; strC5_desc = sl.BoxDesc; strC5_pn = sl.BoxPn; C5_isprinted = ConvertIntToBool(sl.isPrinted);
                    sl = obj.Where(x => x.BoxLabel.Contains("C6")).FirstOrDefault();
                    strC6_model = sl.BoxModel; strC6_desc = sl.BoxDesc; strC6_pn = sl.BoxPn; C6_isprinted = ConvertIntToBool(sl.isPrinted);
                    sl = obj.Where(x => x.BoxLabel.Contains("C7")).FirstOrDefault();
                    strC7_model = sl.BoxModel; strC7_desc = sl.BoxDesc; strC7_pn = sl.BoxPn; C7_isprinted = ConvertIntToBool(sl.isPrinted);
                    // Row D, slots 22 to 28. Each printed flag goes through ConvertIntToBool, so
                    // any nonzero isPrinted shows as true.
                    sl = obj.Where(x => x.BoxLabel.Contains("D1")).FirstOrDefault();
                    strD1_model = sl.BoxModel; strD1_desc = sl.BoxDesc; strD1_pn = sl.BoxPn; D1_isprinted = ConvertIntToBool(sl.isPrinted);
                    sl = obj.Where(x => x.BoxLabel.Contains("D2")).FirstOrDefault();
                    strD2_model = sl.BoxModel; strD2_desc = sl.BoxDesc; strD2_pn = sl.BoxPn; D2_isprinted = ConvertIntToBool(sl.isPrinted);
                    sl = obj.Where(x => x.BoxLabel.Contains("D3")).FirstOrDefault();
                    strD3_model = sl.BoxModel; strD3_desc = sl.BoxDesc; strD3_pn = sl.BoxPn; D3_isprinted = ConvertIntToBool(sl.isPrinted);
                    sl = obj.Where(x => x.BoxLabel.Contains("D4")).FirstOrDefault();
                    strD4_model = sl.BoxModel; strD4_desc = sl.BoxDesc; strD4_pn = sl.BoxPn; D4_isprinted = ConvertIntToBool(sl.isPrinted);
                    sl = obj.Where(x => x.BoxLabel.Contains("D5")).FirstOrDefault();
                    strD5_model = sl.BoxModel; strD5_desc = sl.BoxDesc; strD5_pn = sl.BoxPn; D5_isprinted = ConvertIntToBool(sl.isPrinted);
                    sl = obj.Where(x => x.BoxLabel.Contains("D6")).FirstOrDefault();
                    strD6_model = sl.BoxModel; strD6_desc = sl.BoxDesc; strD6_pn = sl.BoxPn; D6_isprinted = ConvertIntToBool(sl.isPrinted);
                    sl = obj.Where(x => x.BoxLabel.Contains("D7")).FirstOrDefault();
                    strD7_model = sl.BoxModel; strD7_desc = sl.BoxDesc; strD7_pn = sl.BoxPn; D7_isprinted = ConvertIntToBool(sl.isPrinted);
                    // Row E, slots 29 to 35. Properties are set one slot at a time, so a listener
                    // reacting to PropertyChanged at this point sees rows A to D already loaded
                    // and E to K still holding their earlier values.
                    sl = obj.Where(x => x.BoxLabel.Contains("E1")).FirstOrDefault();
                    strE1_model = sl.BoxModel; strE1_desc = sl.BoxDesc; strE1_pn = sl.BoxPn; E1_isprinted = ConvertIntToBool(sl.isPrinted);
                    sl = obj.Where(x => x.BoxLabel.Contains("E2")).FirstOrDefault();
                    strE2_model = sl.BoxModel; strE2_desc = sl.BoxDesc; strE2_pn = sl.BoxPn; E2_isprinted = ConvertIntToBool(sl.isPrinted);
                    sl = obj.Where(x => x.BoxLabel.Contains("E3")).FirstOrDefault();
                    strE3_model = sl.BoxModel; strE3_desc = sl.BoxDesc; strE3_pn = sl.BoxPn; E3_isprinted = ConvertIntToBool(sl.isPrinted);
                    sl = obj.Where(x => x.BoxLabel.Contains("E4")).FirstOrDefault();
                    strE4_model = sl.BoxModel; strE4_desc = sl.BoxDesc; strE4_pn = sl.BoxPn; E4_isprinted = ConvertIntToBool(sl.isPrinted);
                    sl = obj.Where(x => x.BoxLabel.Contains("E5")).FirstOrDefault();
                    strE5_model = sl.BoxModel; strE5_desc = sl.BoxDesc; strE5_pn = sl.BoxPn; E5_isprinted = ConvertIntToBool(sl.isPrinted);
                    sl = obj.Where(x => x.BoxLabel.Contains("E6")).FirstOrDefault();
                    strE6_model = sl.BoxModel; strE6_desc = sl.BoxDesc; strE6_pn = sl.BoxPn; E6_isprinted = ConvertIntToBool(sl.isPrinted);
                    sl = obj.Where(x => x.BoxLabel.Contains("E7")).FirstOrDefault();
                    strE7_model = sl.BoxModel; strE7_desc = sl.BoxDesc; strE7_pn = sl.BoxPn; E7_isprinted = ConvertIntToBool(sl.isPrinted);
                    // Row F, slots 36 to 42. For every slot the model, description and part number
                    // are assigned in that order before the printed flag.
                    sl = obj.Where(x => x.BoxLabel.Contains("F1")).FirstOrDefault();
                    strF1_model = sl.BoxModel; strF1_desc = sl.BoxDesc; strF1_pn = sl.BoxPn; F1_isprinted = ConvertIntToBool(sl.isPrinted);
                    sl = obj.Where(x => x.BoxLabel.Contains("F2")).FirstOrDefault();
                    strF2_model = sl.BoxModel; strF2_desc = sl.BoxDesc; strF2_pn = sl.BoxPn; F2_isprinted = ConvertIntToBool(sl.isPrinted);
                    sl = obj.Where(x => x.BoxLabel.Contains("F3")).FirstOrDefault();
                    strF3_model = sl.BoxModel; strF3_desc = sl.BoxDesc; strF3_pn = sl.BoxPn; F3_isprinted = ConvertIntToBool(sl.isPrinted);
                    sl = obj.Where(x => x.BoxLabel.Contains("F4")).FirstOrDefault();
                    strF4_model = sl.BoxModel; strF4_desc = sl.BoxDesc; strF4_pn = sl.BoxPn; F4_isprinted = ConvertIntToBool(sl.isPrinted);
                    sl = obj.Where(x => x.BoxLabel.Contains("F5")).FirstOrDefault();
                    strF5_model = sl.BoxModel; strF5_desc = sl.BoxDesc; strF5_pn = sl.BoxPn; F5_isprinted = ConvertIntToBool(sl.isPrinted);
                    sl = obj.Where(x => x.BoxLabel.Contains("F6")).FirstOrDefault();
                    strF6_model = sl.BoxModel; strF6_desc = sl.BoxDesc; strF6_pn = sl.BoxPn; F6_isprinted = ConvertIntToBool(sl.isPrinted);
                    sl = obj.Where(x => x.BoxLabel.Contains("F7")).FirstOrDefault();
                    strF7_model = sl.BoxModel; strF7_desc = sl.BoxDesc; strF7_pn = sl.BoxPn; F7_isprinted = ConvertIntToBool(sl.isPrinted);
                    // Row G, slots 43 to 49. Labels are matched by text only, so the SheetId
                    // filter in the query is what keeps rows of other sheets out.
                    sl = obj.Where(x => x.BoxLabel.Contains("G1")).FirstOrDefault();
                    strG1_model = sl.BoxModel; strG1_desc = sl.BoxDesc; strG1_pn = sl.BoxPn; G1_isprinted = ConvertIntToBool(sl.isPrinted);
                    sl = obj.Where(x => x.BoxLabel.Contains("G2")).FirstOrDefault();
                    strG2_model = sl.BoxModel; strG2_desc = sl.BoxDesc; strG2_pn = sl.BoxPn; G2_isprinted = ConvertIntToBool(sl.isPrinted);
                    sl = obj.Where(x => x.BoxLabel.Contains("G3")).FirstOrDefault();
                    strG3_model = sl.BoxModel; strG3_desc = sl.BoxDesc; strG3_pn = sl.BoxPn; G3_isprinted = ConvertIntToBool(sl.isPrinted);
                    sl = obj.Where(x => x.BoxLabel.Contains("G4")).FirstOrDefault();
                    strG4_model = sl.BoxModel; strG4_desc = sl.BoxDesc; strG4_pn = sl.BoxPn; G4_isprinted = ConvertIntToBool(sl.isPrinted);
                    sl = obj.Where(x => x.BoxLabel.Contains("G5")).FirstOrDefault();
                    strG5_model = sl.BoxModel; strG5_desc = sl.BoxDesc; strG5_pn = sl.BoxPn; G5_isprinted = ConvertIntToBool(sl.isPrinted);
                    sl = obj.Where(x => x.BoxLabel.Contains("G6")).FirstOrDefault();
                    strG6_model = sl.BoxModel; strG6_desc = sl.BoxDesc; strG6_pn = sl.BoxPn; G6_isprinted = ConvertIntToBool(sl.isPrinted);
                    sl = obj.Where(x => x.BoxLabel.Contains("G7")).FirstOrDefault();
                    strG7_model = sl.BoxModel; strG7_desc = sl.BoxDesc; strG7_pn = sl.BoxPn; G7_isprinted = ConvertIntToBool(sl.isPrinted);
                    // Row H, slots 50 to 56. An exception on any later slot leaves this row and
                    // all earlier ones already overwritten with database values.
                    sl = obj.Where(x => x.BoxLabel.Contains("H1")).FirstOrDefault();
                    strH1_model = sl.BoxModel; strH1_desc = sl.BoxDesc; strH1_pn = sl.BoxPn; H1_isprinted = ConvertIntToBool(sl.isPrinted);
                    sl = obj.Where(x => x.BoxLabel.Contains("H2")).FirstOrDefault();
                    strH2_model = sl.BoxModel; strH2_desc = sl.BoxDesc; strH2_pn = sl.BoxPn; H2_isprinted = ConvertIntToBool(sl.isPrinted);
                    sl = obj.Where(x => x.BoxLabel.Contains("H3")).FirstOrDefault();
                    strH3_model = sl.BoxModel; strH3_desc = sl.BoxDesc; strH3_pn = sl.BoxPn; H3_isprinted = ConvertIntToBool(sl.isPrinted);
                    sl = obj.Where(x => x.BoxLabel.Contains("H4")).FirstOrDefault();
                    strH4_model = sl.BoxModel; strH4_desc = sl.BoxDesc; strH4_pn = sl.BoxPn; H4_isprinted = ConvertIntToBool(sl.isPrinted);
                    sl = obj.Where(x => x.BoxLabel.Contains("H5")).FirstOrDefault();
                    strH5_model = sl.BoxModel; strH5_desc = sl.BoxDesc; strH5_pn = sl.BoxPn; H5_isprinted = ConvertIntToBool(sl.isPrinted);
                    sl = obj.Where(x => x.BoxLabel.Contains("H6")).FirstOrDefault();
                    strH6_model = sl.BoxModel; strH6_desc = sl.BoxDesc; strH6_pn = sl.BoxPn; H6_isprinted = ConvertIntToBool(sl.isPrinted);
                    sl = obj.Where(x => x.BoxLabel.Contains("H7")).FirstOrDefault();
                    strH7_model = sl.BoxModel; strH7_desc = sl.BoxDesc; strH7_pn = sl.BoxPn; H7_isprinted = ConvertIntToBool(sl.isPrinted);
                    sl = obj.Where(x => x.BoxLabel.Contains("I1")).FirstOrDefault();
                    strI1_model = sl.BoxModel; strI1_desc = sl.BoxDesc; strI1_pn = sl.BoxPn; I1_isprinted = ConvertIntToBool(sl.isPrinted);
                    sl = obj.Where(x => x.BoxLabel.Contains("I2")).FirstOrDefault();
                    strI2_model = sl.BoxModel; strI2_desc = sl.BoxDesc; strI2_pn = sl.BoxPn; I2_isprinted = ConvertIntToBool(sl.isPrinted);
                    sl = obj.Where(x => x.BoxLabel.Contains("I3")).FirstOrDefault();
                    strI3_model = sl.BoxModel; strI3_desc = sl.BoxDesc; strI3_pn = sl.BoxPn; I3_isprinted = ConvertIntToBool(sl.isPrinted);
                    sl = obj.Where(x => x.BoxLabel.Contains("I4")).FirstOrDefault();
                    strI4_model = sl.BoxModel; strI4_desc = sl.BoxDesc; strI4_pn = sl.BoxPn; I4_isprinted = ConvertIntToBool(sl.isPrinted);
                    sl = obj.Where(x => x.BoxLabel.Contains("I5")).FirstOrDefault();
                    strI5_model = sl.BoxModel; strI5_desc = sl.BoxDesc; strI5_pn = sl.BoxPn; I5_isprinted = ConvertIntToBool(sl.isPrinted);
                    sl = obj.Where(x => x.BoxLabel.Contains("I6")).FirstOrDefault();
                    strI6_model = sl.BoxModel; strI6_desc = sl.BoxDesc; strI6_pn = sl.BoxPn; I6_isprinted = ConvertIntToBool(sl.isPrinted);
                    sl = obj.Where(x => x.BoxLabel.Contains("I7")).FirstOrDefault();
                    strI7_model = sl.BoxModel; strI7_desc = sl.BoxDesc; strI7_pn = sl.BoxPn; I7_isprinted = ConvertIntToBool(sl.isPrinted);
                    // Row J, slots 64 to 70, created by ManageSheet with r = 9.
                    sl = obj.Where(x => x.BoxLabel.Contains("J1")).FirstOrDefault();
                    strJ1_model = sl.BoxModel; strJ1_desc = sl.BoxDesc; strJ1_pn = sl.BoxPn; J1_isprinted = ConvertIntToBool(sl.isPrinted);
                    sl = obj.Where(x => x.BoxLabel.Contains("J2")).FirstOrDefault();
                    strJ2_model = sl.BoxModel; strJ2_desc = sl.BoxDesc; strJ2_pn = sl.BoxPn; J2_isprinted = ConvertIntToBool(sl.isPrinted);
                    sl = obj.Where(x => x.BoxLabel.Contains("J3")).FirstOrDefault();
                    strJ3_model = sl.BoxModel; strJ3_desc = sl.BoxDesc; strJ3_pn = sl.BoxPn; J3_isprinted = ConvertIntToBool(sl.isPrinted);
                    sl = obj.Where(x => x.BoxLabel.Contains("J4")).FirstOrDefault();
                    strJ4_model = sl.BoxModel; strJ4_desc = sl.BoxDesc; strJ4_pn = sl.BoxPn; J4_isprinted = ConvertIntToBool(sl.isPrinted);
                    sl = obj.Where(x => x.BoxLabel.Contains("J5")).FirstOrDefault();
                    strJ5_model = sl.BoxModel; strJ5_desc = sl.BoxDesc; strJ5_pn = sl.BoxPn; J5_isprinted = ConvertIntToBool(sl.isPrinted);
                    sl = obj.Where(x => x.BoxLabel.Contains("J6")).FirstOrDefault();
                    strJ6_model = sl.BoxModel; strJ6_desc = sl.BoxDesc; strJ6_pn = sl.BoxPn; J6_isprinted = ConvertIntToBool(sl.isPrinted);
                    sl = obj.Where(x => x.BoxLabel.Contains("J7")).FirstOrDefault();
                    strJ7_model = sl.BoxModel; strJ7_desc = sl.BoxDesc; strJ7_pn = sl.BoxPn; J7_isprinted = ConvertIntToBool(sl.isPrinted);
                    // Row K, slots 71 to 77, the last row ManageSheet creates, from r = 10 and
                    // Number2String(11, true) = "K" (code 75).
                    sl = obj.Where(x => x.BoxLabel.Contains("K1")).FirstOrDefault();
                    strK1_model = sl.BoxModel; strK1_desc = sl.BoxDesc; strK1_pn = sl.BoxPn; K1_isprinted = ConvertIntToBool(sl.isPrinted);
                    sl = obj.Where(x => x.BoxLabel.Contains("K2")).FirstOrDefault();
                    strK2_model = sl.BoxModel; strK2_desc = sl.BoxDesc; strK2_pn = sl.BoxPn; K2_isprinted = ConvertIntToBool(sl.isPrinted);
                    sl = obj.Where(x => x.BoxLabel.Contains("K3")).FirstOrDefault();
                    strK3_model = sl.BoxModel; strK3_desc = sl.BoxDesc; strK3_pn = sl.BoxPn; K3_isprinted = ConvertIntToBool(sl.isPrinted);
                    sl = obj.Where(x => x.BoxLabel.Contains("K4")).FirstOrDefault();
                    strK4_model = sl.BoxModel; strK4_desc = sl.BoxDesc; strK4_pn = sl.BoxPn; K4_isprinted = ConvertIntToBool(sl.isPrinted);
                    sl = obj.Where(x => x.BoxLabel.Contains("K5")).FirstOrDefault();
                    strK5_model = sl.BoxModel; strK5_desc = sl.BoxDesc; strK5_pn = sl.BoxPn; K5_isprinted = ConvertIntToBool(sl.isPrinted);
                    sl = obj.Where(x => x.BoxLabel.Contains("K6")).FirstOrDefault();
                    strK6_model = sl.BoxModel; strK6_desc = sl.BoxDesc; strK6_pn = sl.BoxPn; K6_isprinted = ConvertIntToBool(sl.isPrinted);
                    // K7 is the 77th and final lookup. After it, every slot property holds the
                    // values read for this sheet.
                    sl = obj.Where(x => x.BoxLabel.Contains("K7")).FirstOrDefault();
                    strK7_model = sl.BoxModel; strK7_desc = sl.BoxDesc; strK7_pn = sl.BoxPn; K7_isprinted = ConvertIntToBool(sl.isPrinted);

                }
            }
        }
        /// <summary>
        /// Writes one item into the in-memory slot that the database shows as first free on the
        /// given sheet; nothing is saved here. The description is built from the four measurement
        /// strings and the printed flag from isPrinted, where any nonzero value gives true. When no
        /// free slot exists, no slot changes and intCount is set to 78 instead.
        /// </summary>
        public void FillItemInLabel(string model, string AngularSpeed, string MechanicalPower, string Eff, string MechanicalTorque, string PN, int isPrinted,int sheetid)
        {
            // A slot is free when BoxModel is the empty text and isPrinted is 0, the state
            // ManageSheet creates. Ordering by BoxLabel text gives A1 to A7, then B1 and so on to
            // K7, because every label is one letter and one digit from 1 to 7; with A1 to A7
            // taken, B1 comes first. A BoxModel of NULL never compares equal to '', so such a row
            // is never chosen.
            strsql = "select top 1 BoxLabel,BoxModel,BoxDesc,BoxPn,isPrinted from SheetLabel where SheetId = "+sheetid+" and BoxModel='' and isPrinted=0 order by BoxLabel";
               // FirstOrDefault gives null when the query returns no row, which leads to the else
               // branch at the end.
               SheetLabel obj = new ObservableCollection<SheetLabel>(DbClass.DataReaderMapToList<SheetLabel>(db.GetReader(strsql))).FirstOrDefault() ;
            if (obj != null)
            {
                // The label decides which group of four properties is set. The 77 branches compare
                // with ==, which is ordinal and case-sensitive, so a label outside A1 to K7 falls
                // through every branch and changes nothing, not even intCount.
                if (obj.BoxLabel == "A1")
                {
                    // Description example: AngularSpeed "1450 rpm", MechanicalPower "3 kW", Eff
                    // "88%" and MechanicalTorque "20 Nm" give "1450 rpm\r\n3 kW\r\n88%\r\n20 Nm",
                    // four lines. A null argument adds nothing and leaves its line empty.
                    strA1_model = model; strA1_desc = AngularSpeed + "\r\n" + MechanicalPower + "\r\n" + Eff + "\r\n" + MechanicalTorque; strA1_pn = PN; A1_isprinted = ConvertIntToBool(isPrinted);
                }
                else if (obj.BoxLabel == "A2")
                {
                    strA2_model = model; strA2_desc = AngularSpeed + "\r\n" + MechanicalPower + "\r\n" + Eff + "\r\n" + MechanicalTorque; strA2_pn = PN; A2_isprinted = ConvertIntToBool(isPrinted);
                }
                else if (obj.BoxLabel == "A3")
                {
                    strA3_model = model; strA3_desc = AngularSpeed + "\r\n" + MechanicalPower + "\r\n" + Eff + "\r\n" + MechanicalTorque; strA3_pn = PN; A3_isprinted = ConvertIntToBool(isPrinted);
                }
                else if (obj.BoxLabel == "A4")
                {
                    strA4_model = model; strA4_desc = AngularSpeed + "\r\n" + MechanicalPower + "\r\n" + Eff + "\r\n" + MechanicalTorque; strA4_pn = PN; A4_isprinted = ConvertIntToBool(isPrinted);
                }
                else if (obj.BoxLabel == "A5")
                {
                    strA5_model = model; strA5_desc = AngularSpeed + "\r\n" + MechanicalPower + "\r\n" + Eff + "\r\n" + MechanicalTorque; strA5_pn = PN; A5_isprinted = ConvertIntToBool(isPrinted);
                }
                else if (obj.BoxLabel == "A6")
                {
                    strA6_model = model; strA6_desc = AngularSpeed + "\r\n" + MechanicalPower + "\r\n" + Eff + "\r\n" + MechanicalTorque; strA6_pn = PN; A6_isprinted = ConvertIntToBool(isPrinted);
                }
                else if (obj.BoxLabel == "A7")
                {
                    strA7_model = model; strA7_desc = AngularSpeed + "\r\n" + MechanicalPower + "\r\n" + Eff + "\r\n" + MechanicalTorque; strA7_pn = PN; A7_isprinted = ConvertIntToBool(isPrinted);
                }
                else if (obj.BoxLabel == "B1")
                {
                    // B1, slot 8, is chosen when A1 to A7 are all taken in the database and B1 is
                    // free.
                    strB1_model = model; strB1_desc = AngularSpeed + "\r\n" + MechanicalPower + "\r\n" + Eff + "\r\n" + MechanicalTorque; strB1_pn = PN; B1_isprinted = ConvertIntToBool(isPrinted);
                }
                else if (obj.BoxLabel == "B2")
                {
                    strB2_model = model; strB2_desc = AngularSpeed + "\r\n" + MechanicalPower + "\r\n" + Eff + "\r\n" + MechanicalTorque; strB2_pn = PN; B2_isprinted = ConvertIntToBool(isPrinted);
                }
                else if (obj.BoxLabel == "B3")
                {
                    strB3_model = model; strB3_desc = AngularSpeed + "\r\n" + MechanicalPower + "\r\n" + Eff + "\r\n" + MechanicalTorque; strB3_pn = PN; B3_isprinted = ConvertIntToBool(isPrinted);
                }
                else if (obj.BoxLabel == "B4")
                {
                    strB4_model = model; strB4_desc = AngularSpeed + "\r\n" + MechanicalPower + "\r\n" + Eff + "\r\n" + MechanicalTorque; strB4_pn = PN; B4_isprinted = ConvertIntToBool(isPrinted);
                }
                else if (obj.BoxLabel == "B5")
                {
                    strB5_model = model; strB5_desc = AngularSpeed + "\r\n" + MechanicalPower + "\r\n" + Eff + "\r\n" + MechanicalTorque; strB5_pn = PN; B5_isprinted = ConvertIntToBool(isPrinted);
                }
                else if (obj.BoxLabel == "B6")
                {
                    strB6_model = model; strB6_desc = AngularSpeed + "\r\n" + MechanicalPower + "\r\n" + Eff + "\r\n" + MechanicalTorque; strB6_pn = PN; B6_isprinted = ConvertIntToBool(isPrinted);
                }
                else if (obj.BoxLabel == "B7")
                {
                    strB7_model = model; strB7_desc = AngularSpeed + "\r\n" + MechanicalPower + "\r\n" + Eff + "\r\n" + MechanicalTorque; strB7_pn = PN; B7_isprinted = ConvertIntToBool(isPrinted);
                }
                else if (obj.BoxLabel == "C1")
                {
                    // C1, slot 15. Only the database state decides this; values an earlier unsaved
                    // fill put into the properties do not count as taken.
                    strC1_model = model; strC1_desc = AngularSpeed + "\r\n" + MechanicalPower + "\r\n" + Eff + "\r\n" + MechanicalTorque; strC1_pn = PN; C1_isprinted = ConvertIntToBool(isPrinted);
                }
                else if (obj.BoxLabel == "C2")
                {
                    strC2_model = model; strC2_desc = AngularSpeed + "\r\n" + MechanicalPower + "\r\n" + Eff + "\r\n" + MechanicalTorque; strC2_pn = PN; C2_isprinted = ConvertIntToBool(isPrinted);
                }
                else if (obj.BoxLabel == "C3")
                {
                    strC3_model = model; strC3_desc = AngularSpeed + "\r\n" + MechanicalPower + "\r\n" + Eff + "\r\n" + MechanicalTorque; strC3_pn = PN; C3_isprinted = ConvertIntToBool(isPrinted);
                }
                else if (obj.BoxLabel == "C4")
                {
                    strC4_model = model; strC4_desc = AngularSpeed + "\r\n" + MechanicalPower + "\r\n" + Eff + "\r\n" + MechanicalTorque; strC4_pn = PN; C4_isprinted = ConvertIntToBool(isPrinted);
                }
                else if (obj.BoxLabel == "C5")
                {
                    strC5_model = model; strC5_desc = AngularSpeed + "\r\n" + MechanicalPower + "\r\n" + Eff + "\r\n" + MechanicalTorque; strC5_pn = PN; C5_isprinted = ConvertIntToBool(isPrinted);
                }
                else if (obj.BoxLabel == "C6")
                {
                    strC6_model = model; strC6_desc = AngularSpeed + "\r\n" + MechanicalPower + "\r\n" + Eff + "\r\n" + MechanicalTorque; strC6_pn = PN; C6_isprinted = ConvertIntToBool(isPrinted);
                }
                else if (obj.BoxLabel == "C7")
                {
                    strC7_model = model; strC7_desc = AngularSpeed + "\r\n" + MechanicalPower + "\r\n" + Eff + "\r\n" + MechanicalTorque; strC7_pn = PN; C7_isprinted = ConvertIntToBool(isPrinted);
                }
                else if (obj.BoxLabel == "D1")
                {
                    // D1, slot 22. Only the four properties of the chosen slot change; all other
                    // slots keep what the last load or fill put there.
                    strD1_model = model; strD1_desc = AngularSpeed + "\r\n" + MechanicalPower + "\r\n" + Eff + "\r\n" + MechanicalTorque; strD1_pn = PN; D1_isprinted = ConvertIntToBool(isPrinted);
                }
                else if (obj.BoxLabel == "D2")
                {
                    strD2_model = model; strD2_desc = AngularSpeed + "\r\n" + MechanicalPower + "\r\n" + Eff + "\r\n" + MechanicalTorque; strD2_pn = PN; D2_isprinted = ConvertIntToBool(isPrinted);
                }
                else if (obj.BoxLabel == "D3")
                {
                    strD3_model = model; strD3_desc = AngularSpeed + "\r\n" + MechanicalPower + "\r\n" + Eff + "\r\n" + MechanicalTorque; strD3_pn = PN; D3_isprinted = ConvertIntToBool(isPrinted);
                }
                else if (obj.BoxLabel == "D4")
                {
                    strD4_model = model; strD4_desc = AngularSpeed + "\r\n" + MechanicalPower + "\r\n" + Eff + "\r\n" + MechanicalTorque; strD4_pn = PN; D4_isprinted = ConvertIntToBool(isPrinted);
                }
                else if (obj.BoxLabel == "D5")
                {
                    strD5_model = model; strD5_desc = AngularSpeed + "\r\n" + MechanicalPower + "\r\n" + Eff + "\r\n" + MechanicalTorque; strD5_pn = PN; D5_isprinted = ConvertIntToBool(isPrinted);
                }
                else if (obj.BoxLabel == "D6")
                {
                    strD6_model = model; strD6_desc = AngularSpeed + "\r\n" + MechanicalPower + "\r\n" + Eff + "\r\n" + MechanicalTorque; strD6_pn = PN; D6_isprinted = ConvertIntToBool(isPrinted);
                }
                else if (obj.BoxLabel == "D7")
                {
                    strD7_model = model; strD7_desc = AngularSpeed + "\r\n" + MechanicalPower + "\r\n" + Eff + "\r\n" + MechanicalTorque; strD7_pn = PN; D7_isprinted = ConvertIntToBool(isPrinted);
                }
                else if (obj.BoxLabel == "E1")
                {
                    // E1, slot 29. The model and part number are stored exactly as passed; quote
                    // doubling happens only later, in Savelabels.
                    strE1_model = model; strE1_desc = AngularSpeed + "\r\n" + MechanicalPower + "\r\n" + Eff + "\r\n" + MechanicalTorque; strE1_pn = PN; E1_isprinted = ConvertIntToBool(isPrinted);
                }
                else if (obj.BoxLabel == "E2")
                {
                    strE2_model = model; strE2_desc = AngularSpeed + "\r\n" + MechanicalPower + "\r\n" + Eff + "\r\n" + MechanicalTorque; strE2_pn = PN; E2_isprinted = ConvertIntToBool(isPrinted);
                }
                else if (obj.BoxLabel == "E3")
                {
                    strE3_model = model; strE3_desc = AngularSpeed + "\r\n" + MechanicalPower + "\r\n" + Eff + "\r\n" + MechanicalTorque; strE3_pn = PN; E3_isprinted = ConvertIntToBool(isPrinted);
                }
                else if (obj.BoxLabel == "E4")
                {
                    strE4_model = model; strE4_desc = AngularSpeed + "\r\n" + MechanicalPower + "\r\n" + Eff + "\r\n" + MechanicalTorque; strE4_pn = PN; E4_isprinted = ConvertIntToBool(isPrinted);
                }
                else if (obj.BoxLabel == "E5")
                {
                    strE5_model = model; strE5_desc = AngularSpeed + "\r\n" + MechanicalPower + "\r\n" + Eff + "\r\n" + MechanicalTorque; strE5_pn = PN; E5_isprinted = ConvertIntToBool(isPrinted);
                }
                else if (obj.BoxLabel == "E6")
                {
                    strE6_model = model; strE6_desc = AngularSpeed + "\r\n" + MechanicalPower + "\r\n" + Eff + "\r\n" + MechanicalTorque; strE6_pn = PN; E6_isprinted = ConvertIntToBool(isPrinted);
                }
                else if (obj.BoxLabel == "E7")
                {
                    strE7_model = model; strE7_desc = AngularSpeed + "\r\n" + MechanicalPower + "\r\n" + Eff + "\r\n" + MechanicalTorque; strE7_pn = PN; E7_isprinted = ConvertIntToBool(isPrinted);
                }
                else if (obj.BoxLabel == "F1")
                {
                    // F1, slot 36. The printed flag comes from the isPrinted argument, not from
                    // the row, which the query has already limited to isPrinted 0.
                    strF1_model = model; strF1_desc = AngularSpeed + "\r\n" + MechanicalPower + "\r\n" + Eff + "\r\n" + MechanicalTorque; strF1_pn = PN; F1_isprinted = ConvertIntToBool(isPrinted);
                }
                else if (obj.BoxLabel == "F2")
                {
                    strF2_model = model; strF2_desc = AngularSpeed + "\r\n" + MechanicalPower + "\r\n" + Eff + "\r\n" + MechanicalTorque; strF2_pn = PN; F2_isprinted = ConvertIntToBool(isPrinted);
                }
                else if (obj.BoxLabel == "F3")
                {
                    strF3_model = model; strF3_desc = AngularSpeed + "\r\n" + MechanicalPower + "\r\n" + Eff + "\r\n" + MechanicalTorque; strF3_pn = PN; F3_isprinted = ConvertIntToBool(isPrinted);
                }
                else if (obj.BoxLabel == "F4")
                {
                    strF4_model = model; strF4_desc = AngularSpeed + "\r\n" + MechanicalPower + "\r\n" + Eff + "\r\n" + MechanicalTorque; strF4_pn = PN; F4_isprinted = ConvertIntToBool(isPrinted);
                }
                else if (obj.BoxLabel == "F5")
                {
                    strF5_model = model; strF5_desc = AngularSpeed + "\r\n" + MechanicalPower + "\r\n" + Eff + "\r\n" + MechanicalTorque; strF5_pn = PN; F5_isprinted = ConvertIntToBool(isPrinted);
                }
                else if (obj.BoxLabel == "F6")
                {
                    strF6_model = model; strF6_desc = AngularSpeed + "\r\n" + MechanicalPower + "\r\n" + Eff + "\r\n" + MechanicalTorque; strF6_pn = PN; F6_isprinted = ConvertIntToBool(isPrinted);
                }
                else if (obj.BoxLabel == "F7")
                {
                    strF7_model = model; strF7_desc = AngularSpeed + "\r\n" + MechanicalPower + "\r\n" + Eff + "\r\n" + MechanicalTorque; strF7_pn = PN; F7_isprinted = ConvertIntToBool(isPrinted);
                }
                else if (obj.BoxLabel == "G1")
                {
                    // G1, slot 43. As for every slot, four setters run here, so each successful
                    // fill raises four PropertyChanged events.
                    strG1_model = model; strG1_desc = AngularSpeed + "\r\n" + MechanicalPower + "\r\n" + Eff + "\r\n" + MechanicalTorque; strG1_pn = PN; G1_isprinted = ConvertIntToBool(isPrinted);
                }
                else if (obj.BoxLabel == "G2")
                {
                    strG2_model = model; strG2_desc = AngularSpeed + "\r\n" + MechanicalPower + "\r\n" + Eff + "\r\n" + MechanicalTorque; strG2_pn = PN; G2_isprinted = ConvertIntToBool(isPrinted);
                }
                else if (obj.BoxLabel == "G3")
                {
                    strG3_model = model; strG3_desc = AngularSpeed + "\r\n" + MechanicalPower + "\r\n" + Eff + "\r\n" + MechanicalTorque; strG3_pn = PN; G3_isprinted = ConvertIntToBool(isPrinted);
                }
                else if (obj.BoxLabel == "G4")
                {
                    strG4_model = model; strG4_desc = AngularSpeed + "\r\n" + MechanicalPower + "\r\n" + Eff + "\r\n" + MechanicalTorque; strG4_pn = PN; G4_isprinted = ConvertIntToBool(isPrinted);
                }
                else if (obj.BoxLabel == "G5")
                {
                    strG5_model = model; strG5_desc = AngularSpeed + "\r\n" + MechanicalPower + "\r\n" + Eff + "\r\n" + MechanicalTorque; strG5_pn = PN; G5_isprinted = ConvertIntToBool(isPrinted);
                }
                else if (obj.BoxLabel == "G6")
                {
                    strG6_model = model; strG6_desc = AngularSpeed + "\r\n" + MechanicalPower + "\r\n" + Eff + "\r\n" + MechanicalTorque; strG6_pn = PN; G6_isprinted = ConvertIntToBool(isPrinted);
                }
                else if (obj.BoxLabel == "G7")
                {
                    strG7_model = model; strG7_desc = AngularSpeed + "\r\n" + MechanicalPower + "\r\n" + Eff + "\r\n" + MechanicalTorque; strG7_pn = PN; G7_isprinted = ConvertIntToBool(isPrinted);
                }
                else if (obj.BoxLabel == "H1")
                {
                    // H1, slot 50. The chain is tested from the top, so reaching this branch takes
                    // 49 failed comparisons first.
                    strH1_model = model; strH1_desc = AngularSpeed + "\r\n" + MechanicalPower + "\r\n" + Eff + "\r\n" + MechanicalTorque; strH1_pn = PN; H1_isprinted = ConvertIntToBool(isPrinted);
                }
                else if (obj.BoxLabel == "H2")
                {
                    strH2_model = model; strH2_desc = AngularSpeed + "\r\n" + MechanicalPower + "\r\n" + Eff + "\r\n" + MechanicalTorque; strH2_pn = PN; H2_isprinted = ConvertIntToBool(isPrinted);
                }
                else if (obj.BoxLabel == "H3")
                {
                    strH3_model = model; strH3_desc = AngularSpeed + "\r\n" + MechanicalPower + "\r\n" + Eff + "\r\n" + MechanicalTorque; strH3_pn = PN; H3_isprinted = ConvertIntToBool(isPrinted);
                }
                else if (obj.BoxLabel == "H4")
                {
                    strH4_model = model; strH4_desc = AngularSpeed + "\r\n" + MechanicalPower + "\r\n" + Eff + "\r\n" + MechanicalTorque; strH4_pn = PN; H4_isprinted = ConvertIntToBool(isPrinted);
                }
                else if (obj.BoxLabel == "H5")
                {
                    strH5_model = model; strH5_desc = AngularSpeed + "\r\n" + MechanicalPower + "\r\n" + Eff + "\r\n" + MechanicalTorque; strH5_pn = PN; H5_isprinted = ConvertIntToBool(isPrinted);
                }
                else if (obj.BoxLabel == "H6")
                {
                    strH6_model = model; strH6_desc = AngularSpeed + "\r\n" + MechanicalPower + "\r\n" + Eff + "\r\n" + MechanicalTorque; strH6_pn = PN; H6_isprinted = ConvertIntToBool(isPrinted);
                }
                else if (obj.BoxLabel == "H7")
                {
                    strH7_model = model; strH7_desc = AngularSpeed + "\r\n" + MechanicalPower + "\r\n" + Eff + "\r\n" + MechanicalTorque; strH7_pn = PN; H7_isprinted = ConvertIntToBool(isPrinted);
                }
                else if (obj.BoxLabel == "I1")
                {
                    // I1, slot 57, first of the ninth row, created by ManageSheet with r = 8.
                    strI1_model = model; strI1_desc = AngularSpeed + "\r\n" + MechanicalPower + "\r\n" + Eff + "\r\n" + MechanicalTorque; strI1_pn = PN; I1_isprinted = ConvertIntToBool(isPrinted);
                }
                else if (obj.BoxLabel == "I2")
                {
                    strI2_model = model; strI2_desc = AngularSpeed + "\r\n" + MechanicalPower + "\r\n" + Eff + "\r\n" + MechanicalTorque; strI2_pn = PN; I2_isprinted = ConvertIntToBool(isPrinted);
                }
                else if (obj.BoxLabel == "I3")
                {
                    strI3_model = model; strI3_desc = AngularSpeed + "\r\n" + MechanicalPower + "\r\n" + Eff + "\r\n" + MechanicalTorque; strI3_pn = PN; I3_isprinted = ConvertIntToBool(isPrinted);
                }
                else if (obj.BoxLabel == "I4")
                {
                    strI4_model = model; strI4_desc = AngularSpeed + "\r\n" + MechanicalPower + "\r\n" + Eff + "\r\n" + MechanicalTorque; strI4_pn = PN; I4_isprinted = ConvertIntToBool(isPrinted);
                }
                else if (obj.BoxLabel == "I5")
                {
                    strI5_model = model; strI5_desc = AngularSpeed + "\r\n" + MechanicalPower + "\r\n" + Eff + "\r\n" + MechanicalTorque; strI5_pn = PN; I5_isprinted = ConvertIntToBool(isPrinted);
                }
                else if (obj.BoxLabel == "I6")
                {
                    strI6_model = model; strI6_desc = AngularSpeed + "\r\n" + MechanicalPower + "\r\n" + Eff + "\r\n" + MechanicalTorque; strI6_pn = PN; I6_isprinted = ConvertIntToBool(isPrinted);
                }
                else if (obj.BoxLabel == "I7")
                {
                    strI7_model = model; strI7_desc = AngularSpeed + "\r\n" + MechanicalPower + "\r\n" + Eff + "\r\n" + MechanicalTorque; strI7_pn = PN; I7_isprinted = ConvertIntToBool(isPrinted);
                }
                else if (obj.BoxLabel == "J1")
                {
                    // J1, slot 64, first of the tenth row, created with r = 9.
                    strJ1_model = model; strJ1_desc = AngularSpeed + "\r\n" + MechanicalPower + "\r\n" + Eff + "\r\n" + MechanicalTorque; strJ1_pn = PN; J1_isprinted = ConvertIntToBool(isPrinted);
                }
                else if (obj.BoxLabel == "J2")
                {
                    strJ2_model = model; strJ2_desc = AngularSpeed + "\r\n" + MechanicalPower + "\r\n" + Eff + "\r\n" + MechanicalTorque; strJ2_pn = PN; J2_isprinted = ConvertIntToBool(isPrinted);
                }
                else if (obj.BoxLabel == "J3")
                {
                    strJ3_model = model; strJ3_desc = AngularSpeed + "\r\n" + MechanicalPower + "\r\n" + Eff + "\r\n" + MechanicalTorque; strJ3_pn = PN; J3_isprinted = ConvertIntToBool(isPrinted);
                }
                else if (obj.BoxLabel == "J4")
                {
                    strJ4_model = model; strJ4_desc = AngularSpeed + "\r\n" + MechanicalPower + "\r\n" + Eff + "\r\n" + MechanicalTorque; strJ4_pn = PN; J4_isprinted = ConvertIntToBool(isPrinted);
                }
                else if (obj.BoxLabel == "J5")
                {
                    strJ5_model = model; strJ5_desc = AngularSpeed + "\r\n" + MechanicalPower + "\r\n" + Eff + "\r\n" + MechanicalTorque; strJ5_pn = PN; J5_isprinted = ConvertIntToBool(isPrinted);
                }
                else if (obj.BoxLabel == "J6")
                {
                    strJ6_model = model; strJ6_desc = AngularSpeed + "\r\n" + MechanicalPower + "\r\n" + Eff + "\r\n" + MechanicalTorque; strJ6_pn = PN; J6_isprinted = ConvertIntToBool(isPrinted);
                }
                else if (obj.BoxLabel == "J7")
                {
                    strJ7_model = model; strJ7_desc = AngularSpeed + "\r\n" + MechanicalPower + "\r\n" + Eff + "\r\n" + MechanicalTorque; strJ7_pn = PN; J7_isprinted = ConvertIntToBool(isPrinted);
                }
                else if (obj.BoxLabel == "K1")
                {
                    // K1, slot 71, the start of the last row.
                    strK1_model = model; strK1_desc = AngularSpeed + "\r\n" + MechanicalPower + "\r\n" + Eff + "\r\n" + MechanicalTorque; strK1_pn = PN; K1_isprinted = ConvertIntToBool(isPrinted);
                }
                else if (obj.BoxLabel == "K2")
                {
                    strK2_model = model; strK2_desc = AngularSpeed + "\r\n" + MechanicalPower + "\r\n" + Eff + "\r\n" + MechanicalTorque; strK2_pn = PN; K2_isprinted = ConvertIntToBool(isPrinted);
                }
                else if (obj.BoxLabel == "K3")
                {
                    strK3_model = model; strK3_desc = AngularSpeed + "\r\n" + MechanicalPower + "\r\n" + Eff + "\r\n" + MechanicalTorque; strK3_pn = PN; K3_isprinted = ConvertIntToBool(isPrinted);
                }
                else if (obj.BoxLabel == "K4")
                {
                    strK4_model = model; strK4_desc = AngularSpeed + "\r\n" + MechanicalPower + "\r\n" + Eff + "\r\n" + MechanicalTorque; strK4_pn = PN; K4_isprinted = ConvertIntToBool(isPrinted);
                }
                else if (obj.BoxLabel == "K5")
                {
                    strK5_model = model; strK5_desc = AngularSpeed + "\r\n" + MechanicalPower + "\r\n" + Eff + "\r\n" + MechanicalTorque; strK5_pn = PN; K5_isprinted = ConvertIntToBool(isPrinted);
                }
                else if (obj.BoxLabel == "K6")
                {
                    strK6_model = model; strK6_desc = AngularSpeed + "\r\n" + MechanicalPower + "\r\n" + Eff + "\r\n" + MechanicalTorque; strK6_pn = PN; K6_isprinted = ConvertIntToBool(isPrinted);
                }
                else if (obj.BoxLabel == "K7")
                {
                    // K7, slot 77, the last slot. Once it is taken and saved, the next call finds
                    // no row and sets intCount to 78.
                    strK7_model = model; strK7_desc = AngularSpeed + "\r\n" + MechanicalPower + "\r\n" + Eff + "\r\n" + MechanicalTorque; strK7_pn = PN; K7_isprinted = ConvertIntToBool(isPrinted);
                }
            }
            else
                intCount = 78;//All items are printed , no empty rows present in data
        }
        /// <summary>
        /// Writes the sheet's completion flag and then all 77 slots from the properties, one UPDATE
        /// per slot, whether or not a slot changed. Text values pass through EscapeSql and flags
        /// through ConvertBoolToInt; sheetid and iscomplete are joined in as integers. After a
        /// value other than 0 is saved for iscomplete, ManageSheet's query for isCompleted=0 no
        /// longer returns this sheet.
        /// </summary>
        public void Savelabels(int sheetid,int iscomplete)
        {
            //Update sheet table
            strsql = "Update Sheet set isCompleted=" + iscomplete + " where SheetId=" + sheetid+"; ";
            // The sheet row is updated before any slot. iscomplete is written as given, so a value
            // such as 2 is stored as is; ManageSheet treats only 0 as open.
            db.execSQL(strsql);

            //Manage each label
            strsql = "Update SheetLabel set BoxModel='" + EscapeSql(strA1_model)+"',BoxDesc='"+ EscapeSql(strA1_desc)+"',BoxPn='"+EscapeSql(strA1_pn)+"',isPrinted="+ConvertBoolToInt(A1_isprinted)+" where SheetId=" + sheetid+" and BoxLabel='A1'; ";
            // Worked case: a model of O'Neil becomes O''Neil inside the quotes and is stored as
            // O'Neil. A null model joins in as nothing, so BoxModel becomes the empty text and, if
            // its flag is false, the slot counts as free again for FillItemInLabel.
            db.execSQL(strsql);
            strsql = "Update SheetLabel set BoxModel='" + EscapeSql(strA2_model)+"',BoxDesc='"+ EscapeSql(strA2_desc)+"',BoxPn='"+EscapeSql(strA2_pn)+"',isPrinted="+ConvertBoolToInt(A2_isprinted)+" where SheetId=" + sheetid+" and BoxLabel='A2';";
            db.execSQL(strsql);
            strsql = "Update SheetLabel set BoxModel='" + EscapeSql(strA3_model)+"',BoxDesc='"+ EscapeSql(strA3_desc)+"',BoxPn='"+EscapeSql(strA3_pn)+"',isPrinted="+ConvertBoolToInt(A3_isprinted)+" where SheetId=" + sheetid+" and BoxLabel='A3';";
            db.execSQL(strsql);
            strsql = "Update SheetLabel set BoxModel='" + EscapeSql(strA4_model)+"',BoxDesc='"+ EscapeSql(strA4_desc)+"',BoxPn='"+EscapeSql(strA4_pn)+"',isPrinted="+ConvertBoolToInt(A4_isprinted)+" where SheetId=" + sheetid+" and BoxLabel='A4';";
            db.execSQL(strsql);
            strsql = "Update SheetLabel set BoxModel='" + EscapeSql(strA5_model)+"',BoxDesc='"+ EscapeSql(strA5_desc)+"',BoxPn='"+EscapeSql(strA5_pn)+"',isPrinted="+ConvertBoolToInt(A5_isprinted)+" where SheetId=" + sheetid+" and BoxLabel='A5';";
            db.execSQL(strsql);
            strsql = "Update SheetLabel set BoxModel='" + EscapeSql(strA6_model)+"',BoxDesc='"+ EscapeSql(strA6_desc)+"',BoxPn='"+EscapeSql(strA6_pn)+"',isPrinted="+ConvertBoolToInt(A6_isprinted)+" where SheetId=" + sheetid+" and BoxLabel='A6';";
            db.execSQL(strsql);
            strsql = "Update SheetLabel set BoxModel='" + EscapeSql(strA7_model)+"',BoxDesc='"+ EscapeSql(strA7_desc)+"',BoxPn='"+EscapeSql(strA7_pn)+"',isPrinted="+ConvertBoolToInt(A7_isprinted)+" where SheetId=" + sheetid+" and BoxLabel='A7';";
            db.execSQL(strsql);
            // Row B. Each slot UPDATE is matched by SheetId and BoxLabel, so it changes nothing if
            // that row does not exist.
            strsql = "Update SheetLabel set BoxModel='" + EscapeSql(strB1_model)+"',BoxDesc='"+ EscapeSql(strB1_desc)+"',BoxPn='"+EscapeSql(strB1_pn)+"',isPrinted="+ConvertBoolToInt(B1_isprinted)+" where SheetId=" + sheetid+" and BoxLabel='B1';";
            db.execSQL(strsql);
            strsql = "Update SheetLabel set BoxModel='" + EscapeSql(strB2_model)+"',BoxDesc='"+ EscapeSql(strB2_desc)+"',BoxPn='"+EscapeSql(strB2_pn)+"',isPrinted="+ConvertBoolToInt(B2_isprinted)+" where SheetId=" + sheetid+" and BoxLabel='B2';";
            db.execSQL(strsql);
            strsql = "Update SheetLabel set BoxModel='" + EscapeSql(strB3_model)+"',BoxDesc='"+ EscapeSql(strB3_desc)+"',BoxPn='"+EscapeSql(strB3_pn)+"',isPrinted="+ConvertBoolToInt(B3_isprinted)+" where SheetId=" + sheetid+" and BoxLabel='B3';";
            db.execSQL(strsql);
            strsql = "Update SheetLabel set BoxModel='" + EscapeSql(strB4_model)+"',BoxDesc='"+ EscapeSql(strB4_desc)+"',BoxPn='"+EscapeSql(strB4_pn)+"',isPrinted="+ConvertBoolToInt(B4_isprinted)+" where SheetId=" + sheetid+" and BoxLabel='B4';";
            db.execSQL(strsql);
            strsql = "Update SheetLabel set BoxModel='" + EscapeSql(strB5_model)+"',BoxDesc='"+ EscapeSql(strB5_desc)+"',BoxPn='"+EscapeSql(strB5_pn)+"',isPrinted="+ConvertBoolToInt(B5_isprinted)+" where SheetId=" + sheetid+" and BoxLabel='B5';";
            db.execSQL(strsql);
            strsql = "Update SheetLabel set BoxModel='" + EscapeSql(strB6_model)+"',BoxDesc='"+ EscapeSql(strB6_desc)+"',BoxPn='"+EscapeSql(strB6_pn)+"',isPrinted="+ConvertBoolToInt(B6_isprinted)+" where SheetId=" + sheetid+" and BoxLabel='B6';";
            db.execSQL(strsql);
            strsql = "Update SheetLabel set BoxModel='" + EscapeSql(strB7_model)+"',BoxDesc='"+ EscapeSql(strB7_desc)+"',BoxPn='"+EscapeSql(strB7_pn)+"',isPrinted="+ConvertBoolToInt(B7_isprinted)+" where SheetId=" + sheetid+" and BoxLabel='B7';";
            db.execSQL(strsql);
            // Row C. Statements run one after another in order A1 to K7, the same order
            // FillItemInLabel uses when picking slots.
            strsql = "Update SheetLabel set BoxModel='" + EscapeSql(strC1_model)+"',BoxDesc='"+ EscapeSql(strC1_desc)+"',BoxPn='"+EscapeSql(strC1_pn)+"',isPrinted="+ConvertBoolToInt(C1_isprinted)+" where SheetId=" + sheetid+" and BoxLabel='C1';";
            db.execSQL(strsql);
            strsql = "Update SheetLabel set BoxModel='" + EscapeSql(strC2_model)+"',BoxDesc='"+ EscapeSql(strC2_desc)+"',BoxPn='"+EscapeSql(strC2_pn)+"',isPrinted="+ConvertBoolToInt(C2_isprinted)+" where SheetId=" + sheetid+" and BoxLabel='C2';";
            db.execSQL(strsql);
            strsql = "Update SheetLabel set BoxModel='" + EscapeSql(strC3_model)+"',BoxDesc='"+ EscapeSql(strC3_desc)+"',BoxPn='"+EscapeSql(strC3_pn)+"',isPrinted="+ConvertBoolToInt(C3_isprinted)+" where SheetId=" + sheetid+" and BoxLabel='C3';";
            db.execSQL(strsql);
            strsql = "Update SheetLabel set BoxModel='" + EscapeSql(strC4_model)+"',BoxDesc='"+ EscapeSql(strC4_desc)+"',BoxPn='"+EscapeSql(strC4_pn)+"',isPrinted="+ConvertBoolToInt(C4_isprinted)+" where SheetId=" + sheetid+" and BoxLabel='C4';";
            db.execSQL(strsql);
            strsql = "Update SheetLabel set BoxModel='" + EscapeSql(strC5_model)+"',BoxDesc='"+ EscapeSql(strC5_desc)+"',BoxPn='"+EscapeSql(strC5_pn)+"',isPrinted="+ConvertBoolToInt(C5_isprinted)+" where SheetId=" + sheetid+" and BoxLabel='C5';";
            db.execSQL(strsql);
            strsql = "Update SheetLabel set BoxModel='" + EscapeSql(strC6_model)+"',BoxDesc='"+ EscapeSql(strC6_desc)+"',BoxPn='"+EscapeSql(strC6_pn)+"',isPrinted="+ConvertBoolToInt(C6_isprinted)+" where SheetId=" + sheetid+" and BoxLabel='C6';";
            db.execSQL(strsql);
            strsql = "Update SheetLabel set BoxModel='" + EscapeSql(strC7_model)+"',BoxDesc='"+ EscapeSql(strC7_desc)+"',BoxPn='"+EscapeSql(strC7_pn)+"',isPrinted="+ConvertBoolToInt(C7_isprinted)+" where SheetId=" + sheetid+" and BoxLabel='C7';";
            db.execSQL(strsql);
            // Row D. The description keeps its CR LF line breaks inside the quoted literal, since
            // EscapeSql changes only single quotes.
            strsql = "Update SheetLabel set BoxModel='" + EscapeSql(strD1_model)+"',BoxDesc='"+ EscapeSql(strD1_desc)+"',BoxPn='"+EscapeSql(strD1_pn)+"',isPrinted="+ConvertBoolToInt(D1_isprinted)+" where SheetId=" + sheetid+" and BoxLabel='D1';";
            db.execSQL(strsql);
            strsql = "Update SheetLabel set BoxModel='" + EscapeSql(strD2_model)+"',BoxDesc='"+ EscapeSql(strD2_desc)+"',BoxPn='"+EscapeSql(strD2_pn)+"',isPrinted="+ConvertBoolToInt(D2_isprinted)+" where SheetId=" + sheetid+" and BoxLabel='D2';";
            db.execSQL(strsql);
            strsql = "Update SheetLabel set BoxModel='" + EscapeSql(strD3_model)+"',BoxDesc='"+ EscapeSql(strD3_desc)+"',BoxPn='"+EscapeSql(strD3_pn)+"',isPrinted="+ConvertBoolToInt(D3_isprinted)+" where SheetId=" + sheetid+" and BoxLabel='D3';";
            db.execSQL(strsql);
            strsql = "Update SheetLabel set BoxModel='" + EscapeSql(strD4_model)+"',BoxDesc='"+ EscapeSql(strD4_desc)+"',BoxPn='"+EscapeSql(strD4_pn)+"',isPrinted="+ConvertBoolToInt(D4_isprinted)+" where SheetId=" + sheetid+" and BoxLabel='D4';";
            db.execSQL(strsql);
            strsql = "Update SheetLabel set BoxModel='" + EscapeSql(strD5_model)+"',BoxDesc='"+ EscapeSql(strD5_desc)+"',BoxPn='"+EscapeSql(strD5_pn)+"',isPrinted="+ConvertBoolToInt(D5_isprinted)+" where SheetId=" + sheetid+" and BoxLabel='D5';";
            db.execSQL(strsql);
            strsql = "Update SheetLabel set BoxModel='" + EscapeSql(strD6_model)+"',BoxDesc='"+ EscapeSql(strD6_desc)+"',BoxPn='"+EscapeSql(strD6_pn)+"',isPrinted="+ConvertBoolToInt(D6_isprinted)+" where SheetId=" + sheetid+" and BoxLabel='D6';";
            db.execSQL(strsql);
            strsql = "Update SheetLabel set BoxModel='" + EscapeSql(strD7_model)+"',BoxDesc='"+ EscapeSql(strD7_desc)+"',BoxPn='"+EscapeSql(strD7_pn)+"',isPrinted="+ConvertBoolToInt(D7_isprinted)+" where SheetId=" + sheetid+" and BoxLabel='D7';";
            db.execSQL(strsql);
            // Row E. A printed flag of true is written as 1 and false as 0.
            strsql = "Update SheetLabel set BoxModel='" + EscapeSql(strE1_model)+"',BoxDesc='"+ EscapeSql(strE1_desc)+"',BoxPn='"+EscapeSql(strE1_pn)+"',isPrinted="+ConvertBoolToInt(E1_isprinted)+" where SheetId=" + sheetid+" and BoxLabel='E1';";
            db.execSQL(strsql);
            strsql = "Update SheetLabel set BoxModel='" + EscapeSql(strE2_model)+"',BoxDesc='"+ EscapeSql(strE2_desc)+"',BoxPn='"+EscapeSql(strE2_pn)+"',isPrinted="+ConvertBoolToInt(E2_isprinted)+" where SheetId=" + sheetid+" and BoxLabel='E2';";
            db.execSQL(strsql);
            strsql = "Update SheetLabel set BoxModel='" + EscapeSql(strE3_model)+"',BoxDesc='"+ EscapeSql(strE3_desc)+"',BoxPn='"+EscapeSql(strE3_pn)+"',isPrinted="+ConvertBoolToInt(E3_isprinted)+" where SheetId=" + sheetid+" and BoxLabel='E3';";
            db.execSQL(strsql);
            strsql = "Update SheetLabel set BoxModel='" + EscapeSql(strE4_model)+"',BoxDesc='"+ EscapeSql(strE4_desc)+"',BoxPn='"+EscapeSql(strE4_pn)+"',isPrinted="+ConvertBoolToInt(E4_isprinted)+" where SheetId=" + sheetid+" and BoxLabel='E4';";
            db.execSQL(strsql);
            strsql = "Update SheetLabel set BoxModel='" + EscapeSql(strE5_model)+"',BoxDesc='"+ EscapeSql(strE5_desc)+"',BoxPn='"+EscapeSql(strE5_pn)+"',isPrinted="+ConvertBoolToInt(E5_isprinted)+" where SheetId=" + sheetid+" and BoxLabel='E5';";
            db.execSQL(strsql);
            strsql = "Update SheetLabel set BoxModel='" + EscapeSql(strE6_model)+"',BoxDesc='"+ EscapeSql(strE6_desc)+"',BoxPn='"+EscapeSql(strE6_pn)+"',isPrinted="+ConvertBoolToInt(E6_isprinted)+" where SheetId=" + sheetid+" and BoxLabel='E6';";
            db.execSQL(strsql);
            strsql = "Update SheetLabel set BoxModel='" + EscapeSql(strE7_model)+"',BoxDesc='"+ EscapeSql(strE7_desc)+"',BoxPn='"+EscapeSql(strE7_pn)+"',isPrinted="+ConvertBoolToInt(E7_isprinted)+" where SheetId=" + sheetid+" and BoxLabel='E7';";
            db.execSQL(strsql);
            // Row F. Each statement ends with a semicolon and is sent in its own execSQL call.
            strsql = "Update SheetLabel set BoxModel='" + EscapeSql(strF1_model)+"',BoxDesc='"+ EscapeSql(strF1_desc)+"',BoxPn='"+EscapeSql(strF1_pn)+"',isPrinted="+ConvertBoolToInt(F1_isprinted)+" where SheetId=" + sheetid+" and BoxLabel='F1';";
            db.execSQL(strsql);
            strsql = "Update SheetLabel set BoxModel='" + EscapeSql(strF2_model)+"',BoxDesc='"+ EscapeSql(strF2_desc)+"',BoxPn='"+EscapeSql(strF2_pn)+"',isPrinted="+ConvertBoolToInt(F2_isprinted)+" where SheetId=" + sheetid+" and BoxLabel='F2';";
            db.execSQL(strsql);
            strsql = "Update SheetLabel set BoxModel='" + EscapeSql(strF3_model)+"',BoxDesc='"+ EscapeSql(strF3_desc)+"',BoxPn='"+EscapeSql(strF3_pn)+"',isPrinted="+ConvertBoolToInt(F3_isprinted)+" where SheetId=" + sheetid+" and BoxLabel='F3';";
            db.execSQL(strsql);
            strsql = "Update SheetLabel set BoxModel='" + EscapeSql(strF4_model)+"',BoxDesc='"+ EscapeSql(strF4_desc)+"',BoxPn='"+EscapeSql(strF4_pn)+"',isPrinted="+ConvertBoolToInt(F4_isprinted)+" where SheetId=" + sheetid+" and BoxLabel='F4';";
            db.execSQL(strsql);
            strsql = "Update SheetLabel set BoxModel='" + EscapeSql(strF5_model)+"',BoxDesc='"+ EscapeSql(strF5_desc)+"',BoxPn='"+EscapeSql(strF5_pn)+"',isPrinted="+ConvertBoolToInt(F5_isprinted)+" where SheetId=" + sheetid+" and BoxLabel='F5';";
            db.execSQL(strsql);
            strsql = "Update SheetLabel set BoxModel='" + EscapeSql(strF6_model)+"',BoxDesc='"+ EscapeSql(strF6_desc)+"',BoxPn='"+EscapeSql(strF6_pn)+"',isPrinted="+ConvertBoolToInt(F6_isprinted)+" where SheetId=" + sheetid+" and BoxLabel='F6';";
            db.execSQL(strsql);
            strsql = "Update SheetLabel set BoxModel='" + EscapeSql(strF7_model)+"',BoxDesc='"+ EscapeSql(strF7_desc)+"',BoxPn='"+EscapeSql(strF7_pn)+"',isPrinted="+ConvertBoolToInt(F7_isprinted)+" where SheetId=" + sheetid+" and BoxLabel='F7';";
            db.execSQL(strsql);
            // Row G. The WHERE clause uses the sheetid argument and not an id held by this object,
            // so saving with a different id writes these slots onto that sheet's rows.
            strsql = "Update SheetLabel set BoxModel='" + EscapeSql(strG1_model)+"',BoxDesc='"+ EscapeSql(strG1_desc)+"',BoxPn='"+EscapeSql(strG1_pn)+"',isPrinted="+ConvertBoolToInt(G1_isprinted)+" where SheetId=" + sheetid+" and BoxLabel='G1';";
            db.execSQL(strsql);
            strsql = "Update SheetLabel set BoxModel='" + EscapeSql(strG2_model)+"',BoxDesc='"+ EscapeSql(strG2_desc)+"',BoxPn='"+EscapeSql(strG2_pn)+"',isPrinted="+ConvertBoolToInt(G2_isprinted)+" where SheetId=" + sheetid+" and BoxLabel='G2';";
            db.execSQL(strsql);
            strsql = "Update SheetLabel set BoxModel='" + EscapeSql(strG3_model)+"',BoxDesc='"+ EscapeSql(strG3_desc)+"',BoxPn='"+EscapeSql(strG3_pn)+"',isPrinted="+ConvertBoolToInt(G3_isprinted)+" where SheetId=" + sheetid+" and BoxLabel='G3';";
            db.execSQL(strsql);
            strsql = "Update SheetLabel set BoxModel='" + EscapeSql(strG4_model)+"',BoxDesc='"+ EscapeSql(strG4_desc)+"',BoxPn='"+EscapeSql(strG4_pn)+"',isPrinted="+ConvertBoolToInt(G4_isprinted)+" where SheetId=" + sheetid+" and BoxLabel='G4';";
            db.execSQL(strsql);
            strsql = "Update SheetLabel set BoxModel='" + EscapeSql(strG5_model)+"',BoxDesc='"+ EscapeSql(strG5_desc)+"',BoxPn='"+EscapeSql(strG5_pn)+"',isPrinted="+ConvertBoolToInt(G5_isprinted)+" where SheetId=" + sheetid+" and BoxLabel='G5';";
            db.execSQL(strsql);
            strsql = "Update SheetLabel set BoxModel='" + EscapeSql(strG6_model)+"',BoxDesc='"+ EscapeSql(strG6_desc)+"',BoxPn='"+EscapeSql(strG6_pn)+"',isPrinted="+ConvertBoolToInt(G6_isprinted)+" where SheetId=" + sheetid+" and BoxLabel='G6';";
            db.execSQL(strsql);
            strsql = "Update SheetLabel set BoxModel='" + EscapeSql(strG7_model)+"',BoxDesc='"+ EscapeSql(strG7_desc)+"',BoxPn='"+EscapeSql(strG7_pn)+"',isPrinted="+ConvertBoolToInt(G7_isprinted)+" where SheetId=" + sheetid+" and BoxLabel='G7';";
            db.execSQL(strsql);
            // Row H. If an execSQL call throws, the statements after it do not run, while the
            // sheet flag and the slots before it stay written.
            strsql = "Update SheetLabel set BoxModel='" + EscapeSql(strH1_model)+"',BoxDesc='"+ EscapeSql(strH1_desc)+"',BoxPn='"+EscapeSql(strH1_pn)+"',isPrinted="+ConvertBoolToInt(H1_isprinted)+" where SheetId=" + sheetid+" and BoxLabel='H1';";
            db.execSQL(strsql);
            strsql = "Update SheetLabel set BoxModel='" + EscapeSql(strH2_model)+"',BoxDesc='"+ EscapeSql(strH2_desc)+"',BoxPn='"+EscapeSql(strH2_pn)+"',isPrinted="+ConvertBoolToInt(H2_isprinted)+" where SheetId=" + sheetid+" and BoxLabel='H2';";
            db.execSQL(strsql);
            strsql = "Update SheetLabel set BoxModel='" + EscapeSql(strH3_model)+"',BoxDesc='"+ EscapeSql(strH3_desc)+"',BoxPn='"+EscapeSql(strH3_pn)+"',isPrinted="+ConvertBoolToInt(H3_isprinted)+" where SheetId=" + sheetid+" and BoxLabel='H3';";
            db.execSQL(strsql);
            strsql = "Update SheetLabel set BoxModel='" + EscapeSql(strH4_model)+"',BoxDesc='"+ EscapeSql(strH4_desc)+"',BoxPn='"+EscapeSql(strH4_pn)+"',isPrinted="+ConvertBoolToInt(H4_isprinted)+" where SheetId=" + sheetid+" and BoxLabel='H4';";
            db.execSQL(strsql);
            strsql = "Update SheetLabel set BoxModel='" + EscapeSql(strH5_model)+"',BoxDesc='"+ EscapeSql(strH5_desc)+"',BoxPn='"+EscapeSql(strH5_pn)+"',isPrinted="+ConvertBoolToInt(H5_isprinted)+" where SheetId=" + sheetid+" and BoxLabel='H5';";
            db.execSQL(strsql);
            strsql = "Update SheetLabel set BoxModel='" + EscapeSql(strH6_model)+"',BoxDesc='"+ EscapeSql(strH6_desc)+"',BoxPn='"+EscapeSql(strH6_pn)+"',isPrinted="+ConvertBoolToInt(H6_isprinted)+" where SheetId=" + sheetid+" and BoxLabel='H6';";
            db.execSQL(strsql);
            strsql = "Update SheetLabel set BoxModel='" + EscapeSql(strH7_model)+"',BoxDesc='"+ EscapeSql(strH7_desc)+"',BoxPn='"+EscapeSql(strH7_pn)+"',isPrinted="+ConvertBoolToInt(H7_isprinted)+" where SheetId=" + sheetid+" and BoxLabel='H7';";
            db.execSQL(strsql);
            // Row I, statements 57 to 63 of the 77 slot updates.
            strsql = "Update SheetLabel set BoxModel='" + EscapeSql(strI1_model)+"',BoxDesc='"+ EscapeSql(strI1_desc)+"',BoxPn='"+EscapeSql(strI1_pn)+"',isPrinted="+ConvertBoolToInt(I1_isprinted)+" where SheetId=" + sheetid+" and BoxLabel='I1';";
            db.execSQL(strsql);
            strsql = "Update SheetLabel set BoxModel='" + EscapeSql(strI2_model)+"',BoxDesc='"+ EscapeSql(strI2_desc)+"',BoxPn='"+EscapeSql(strI2_pn)+"',isPrinted="+ConvertBoolToInt(I2_isprinted)+" where SheetId=" + sheetid+" and BoxLabel='I2';";
            db.execSQL(strsql);
            strsql = "Update SheetLabel set BoxModel='" + EscapeSql(strI3_model)+"',BoxDesc='"+ EscapeSql(strI3_desc)+"',BoxPn='"+EscapeSql(strI3_pn)+"',isPrinted="+ConvertBoolToInt(I3_isprinted)+" where SheetId=" + sheetid+" and BoxLabel='I3';";
            db.execSQL(strsql);
            strsql = "Update SheetLabel set BoxModel='" + EscapeSql(strI4_model)+"',BoxDesc='"+ EscapeSql(strI4_desc)+"',BoxPn='"+EscapeSql(strI4_pn)+"',isPrinted="+ConvertBoolToInt(I4_isprinted)+" where SheetId=" + sheetid+" and BoxLabel='I4';";
            db.execSQL(strsql);
            strsql = "Update SheetLabel set BoxModel='" + EscapeSql(strI5_model)+"',BoxDesc='"+ EscapeSql(strI5_desc)+"',BoxPn='"+EscapeSql(strI5_pn)+"',isPrinted="+ConvertBoolToInt(I5_isprinted)+" where SheetId=" + sheetid+" and BoxLabel='I5';";
            db.execSQL(strsql);
            strsql = "Update SheetLabel set BoxModel='" + EscapeSql(strI6_model)+"',BoxDesc='"+ EscapeSql(strI6_desc)+"',BoxPn='"+EscapeSql(strI6_pn)+"',isPrinted="+ConvertBoolToInt(I6_isprinted)+" where SheetId=" + sheetid+" and BoxLabel='I6';";
            db.execSQL(strsql);
            strsql = "Update SheetLabel set BoxModel='" + EscapeSql(strI7_model)+"',BoxDesc='"+ EscapeSql(strI7_desc)+"',BoxPn='"+EscapeSql(strI7_pn)+"',isPrinted="+ConvertBoolToInt(I7_isprinted)+" where SheetId=" + sheetid+" and BoxLabel='I7';";
            db.execSQL(strsql);
            // Row J, statements 64 to 70.
            strsql = "Update SheetLabel set BoxModel='" + EscapeSql(strJ1_model)+"',BoxDesc='"+ EscapeSql(strJ1_desc)+"',BoxPn='"+EscapeSql(strJ1_pn)+"',isPrinted="+ConvertBoolToInt(J1_isprinted)+" where SheetId=" + sheetid+" and BoxLabel='J1';";
            db.execSQL(strsql);
            strsql = "Update SheetLabel set BoxModel='" + EscapeSql(strJ2_model)+"',BoxDesc='"+ EscapeSql(strJ2_desc)+"',BoxPn='"+EscapeSql(strJ2_pn)+"',isPrinted="+ConvertBoolToInt(J2_isprinted)+" where SheetId=" + sheetid+" and BoxLabel='J2';";
            db.execSQL(strsql);
            strsql = "Update SheetLabel set BoxModel='" + EscapeSql(strJ3_model)+"',BoxDesc='"+ EscapeSql(strJ3_desc)+"',BoxPn='"+EscapeSql(strJ3_pn)+"',isPrinted="+ConvertBoolToInt(J3_isprinted)+" where SheetId=" + sheetid+" and BoxLabel='J3';";
            db.execSQL(strsql);
            strsql = "Update SheetLabel set BoxModel='" + EscapeSql(strJ4_model)+"',BoxDesc='"+ EscapeSql(strJ4_desc)+"',BoxPn='"+EscapeSql(strJ4_pn)+"',isPrinted="+ConvertBoolToInt(J4_isprinted)+" where SheetId=" + sheetid+" and BoxLabel='J4';";
            db.execSQL(strsql);
            strsql = "Update SheetLabel set BoxModel='" + EscapeSql(strJ5_model)+"',BoxDesc='"+ EscapeSql(strJ5_desc)+"',BoxPn='"+EscapeSql(strJ5_pn)+"',isPrinted="+ConvertBoolToInt(J5_isprinted)+" where SheetId=" + sheetid+" and BoxLabel='J5';";
            db.execSQL(strsql);
            strsql = "Update SheetLabel set BoxModel='" + EscapeSql(strJ6_model)+"',BoxDesc='"+ EscapeSql(strJ6_desc)+"',BoxPn='"+EscapeSql(strJ6_pn)+"',isPrinted="+ConvertBoolToInt(J6_isprinted)+" where SheetId=" + sheetid+" and BoxLabel='J6';";
            db.execSQL(strsql);
            strsql = "Update SheetLabel set BoxModel='" + EscapeSql(strJ7_model)+"',BoxDesc='"+ EscapeSql(strJ7_desc)+"',BoxPn='"+EscapeSql(strJ7_pn)+"',isPrinted="+ConvertBoolToInt(J7_isprinted)+" where SheetId=" + sheetid+" and BoxLabel='J7';";
            db.execSQL(strsql);
            // Row K, the last seven slot updates.
            strsql = "Update SheetLabel set BoxModel='" + EscapeSql(strK1_model)+"',BoxDesc='"+ EscapeSql(strK1_desc)+"',BoxPn='"+EscapeSql(strK1_pn)+"',isPrinted="+ConvertBoolToInt(K1_isprinted)+" where SheetId=" + sheetid+" and BoxLabel='K1';";
            db.execSQL(strsql);
            strsql = "Update SheetLabel set BoxModel='" + EscapeSql(strK2_model)+"',BoxDesc='"+ EscapeSql(strK2_desc)+"',BoxPn='"+EscapeSql(strK2_pn)+"',isPrinted="+ConvertBoolToInt(K2_isprinted)+" where SheetId=" + sheetid+" and BoxLabel='K2';";
            db.execSQL(strsql);
            strsql = "Update SheetLabel set BoxModel='" + EscapeSql(strK3_model)+"',BoxDesc='"+ EscapeSql(strK3_desc)+"',BoxPn='"+EscapeSql(strK3_pn)+"',isPrinted="+ConvertBoolToInt(K3_isprinted)+" where SheetId=" + sheetid+" and BoxLabel='K3';";
            db.execSQL(strsql);
            strsql = "Update SheetLabel set BoxModel='" + EscapeSql(strK4_model)+"',BoxDesc='"+ EscapeSql(strK4_desc)+"',BoxPn='"+EscapeSql(strK4_pn)+"',isPrinted="+ConvertBoolToInt(K4_isprinted)+" where SheetId=" + sheetid+" and BoxLabel='K4';";
            db.execSQL(strsql);
            strsql = "Update SheetLabel set BoxModel='" + EscapeSql(strK5_model)+"',BoxDesc='"+ EscapeSql(strK5_desc)+"',BoxPn='"+EscapeSql(strK5_pn)+"',isPrinted="+ConvertBoolToInt(K5_isprinted)+" where SheetId=" + sheetid+" and BoxLabel='K5';";
            db.execSQL(strsql);
            strsql = "Update SheetLabel set BoxModel='" + EscapeSql(strK6_model)+"',BoxDesc='"+ EscapeSql(strK6_desc)+"',BoxPn='"+EscapeSql(strK6_pn)+"',isPrinted="+ConvertBoolToInt(K6_isprinted)+" where SheetId=" + sheetid+" and BoxLabel='K6';";
            db.execSQL(strsql);
            // Final UPDATE, slot 77. Once every statement has succeeded, each slot row of the
            // sheet carries the values the properties held when Savelabels was called.
            strsql = "Update SheetLabel set BoxModel='" + EscapeSql(strK7_model)+"',BoxDesc='"+ EscapeSql(strK7_desc)+"',BoxPn='"+EscapeSql(strK7_pn)+"',isPrinted="+ConvertBoolToInt(K7_isprinted)+" where SheetId=" + sheetid+" and BoxLabel='K7';";
            db.execSQL(strsql);
          
        }

        #region Number to String
        /// <summary>
        /// Maps 1 to A, 2 to B and so on by adding number − 1 to the code of 'A' (65), or of 'a'
        /// (97) when isCaps is false. Worked case: number 11 with isCaps true gives 65 + 10 = 75,
        /// K. There is no range check, so number 0 gives code 64, '@', and 27 gives 91, '['.
        /// </summary>
        private string Number2String(int number, bool isCaps)
        {
            // In the default unchecked context, the cast to char keeps only the low 16 bits of the
            // int, so out-of-range numbers wrap instead of throwing.
            char c = (char)((isCaps ? 65 : 97) + (number - 1));
            return c.ToString();
        }
        #endregion

        #region Convert BOOL<--> INT

        /// <summary>
        /// Any nonzero value, negative ones included, gives true; only 0 gives false.
        /// </summary>
        private bool ConvertIntToBool(int value)
        {
            if (value == 0)
                return false;
            return true;
        }
        /// <summary>
        /// Matches ConvertIntToBool only for 0 and 1; true is always written as 1.
        /// </summary>
        private int ConvertBoolToInt(bool value)
        {
            if (value == false)
                return 0;
            return 1;
        }
        #endregion

        #region SQL text
        /// <summary>
        /// Doubles every single quote so the value can sit inside a '...' literal in the SQL text
        /// Savelabels builds. Null is returned as null, and joining it into that text adds nothing.
        /// </summary>
        private string EscapeSql(string value)
        {
            if (value == null)
                return null;
            // Worked case: it's becomes it''s, and a value with no quote comes back unchanged.
            return value.Replace("'", "''");
        }
        #endregion
    }
}
