// Stand-in for Crestron's SIMPL+ runtime (the control processor is the host that really provides it):
// a SIMPL+ STRING, which holds at most its declared length.
namespace Crestron.Logos.SplusObjects
{
    public class CrestronString
    {
        readonly int maxLength;
        string text = "";

        public CrestronString(CrestronStringEncoding encoding, int maxLength, SplusObject owner) { this.maxLength = maxLength; }

        public void UpdateValue(string value) => text = value.Length > maxLength ? value.Substring(0, maxLength) : value;

        public override string ToString() => text;

        public static implicit operator string(CrestronString s) => s.text;
    }
}
