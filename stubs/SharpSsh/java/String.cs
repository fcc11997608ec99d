// Stand-in for SharpSSH's java.String: a string with the conversions its callers use.
namespace Tamir.SharpSsh.java
{
	public class String
	{
		private readonly string m_value;

		private String(string value)
		{
			m_value = value;
		}

		public static implicit operator String(string value)
		{
			return new String(value);
		}

		public static implicit operator string(String value)
		{
			return value.m_value;
		}
	}
}
