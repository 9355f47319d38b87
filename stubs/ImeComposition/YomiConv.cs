// Stands in for the IME reading-conversion component (fm_予約登録's YomiConv); no IME runs here, so it never reports a reading.
using System.ComponentModel;

namespace ImeComposition
{
    public class YomiConv : Component
    {
        public bool Enabled { get; set; }
    }
}
