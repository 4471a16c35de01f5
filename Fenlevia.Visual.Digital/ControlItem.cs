namespace Mp.Base
{
	// One item of a digital visual: the text it shows for the value it stands for.
	public class ControlItem
	{
		public ControlItem(string text, double value)
		{
			Text = text;
			Value = value;
		}

		public string Text { get; set; }

		public double Value { get; set; }

		public override string ToString()
		{
			return Text;
		}
	}
}
