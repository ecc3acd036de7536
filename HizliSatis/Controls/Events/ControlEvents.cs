/*
 * What the till's controls report to the sales screen: a key in the barcode box, a document type
 * chosen, a payment key and a function key pressed.
 */
using System;
using System.Windows.Forms;
using HizliSatis.Core.Helper;

namespace HizliSatis.Controls.Events {
    /// <summary>A key pressed in the barcode/amount box; setting Key.Handled stops it there.</summary>
    public class StokBilgiEventArgs : EventArgs {
        public KeyEventArgs Key { get; set; }
        /// <summary>The box's text when the key was pressed.</summary>
        public string Value { get; set; }
    }

    public class BelgeTurChangeEventArgs : EventArgs {
        public EvrakTipleri BelgeTuru { get; set; }
    }

    public class PaymentClickEventArgs : EventArgs {
        public PaymentKeyDto PaymentKey { get; set; }
    }

    public class FunctionClickEventArgs : EventArgs {
        public FunctionKeyDto FunctionKey { get; set; }
        public Functions Fonksiyon => FunctionKey.Fonksiyon;
    }
}
