namespace App
{
	public sealed class ProgramVersion
	{
		public override string ToString()
		{
			return typeof(ProgramVersion).Assembly.GetName().Version.ToString();
		}
	}
}
