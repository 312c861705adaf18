// Stand-in for the MichyPrima.ManilaDotNetSDK item of the same name: only the members the program uses.
namespace MichyPrima.ManilaDotNetSDK
{
    /// <summary>
    /// A row of the KListControl: a check box, MainText and, under it, SecondaryText.
    /// </summary>
    public class ManilaPanelCheckBoxItem
    {
        public ManilaPanelCheckBoxItem()
        {
            // Alta abbastanza per i due testi
            this.Height = 72;
        }

        public string MainText { get; set; }
        public string SecondaryText { get; set; }
        public int Height { get; set; }
        public int YIndex { get; set; }
        public bool ShowSeparator { get; set; }
        public bool Checked { get; set; }
    }
}
