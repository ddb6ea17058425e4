namespace RequisitionsManagement.ViewModel
{
    /// <summary>
    /// One entry of a drop-down list: the value posted back and the text shown
    /// (a SelectList over these names "Value" and "Text").
    /// </summary>
    public class TextValuePair<TValue, TText>
    {
        public TValue Value { get; set; }
        public TText Text { get; set; }

        public TextValuePair(TValue value, TText text)
        {
            Value = value;
            Text = text;
        }
    }
}
