// Stand-in for PreviewLabs PlayerPrefs: values are held in memory, and Flush writes them all to
// playerprefs.txt in the working folder, one "key=value" a line, read back at the first call.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace PreviewLabs
{
	public static class PlayerPrefs
	{
		private const string fileName = "playerprefs.txt";

		private static Dictionary<string, string> values;

		private static Dictionary<string, string> Values
		{
			get
			{
				if (values == null)
				{
					values = new Dictionary<string, string>();
					if (File.Exists(fileName))
					{
						foreach (string line in File.ReadAllLines(fileName))
						{
							int split = line.IndexOf('=');
							if (split > 0)
							{
								values[line.Substring(0, split)] = line.Substring(split + 1);
							}
						}
					}
				}
				return values;
			}
		}

		public static int GetInt(string key, int defaultValue)
		{
			return Values.TryGetValue(key, out string value) ? int.Parse(value) : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			Values[key] = value.ToString();
		}

		public static bool GetBool(string key, bool defaultValue)
		{
			return Values.TryGetValue(key, out string value) ? bool.Parse(value) : defaultValue;
		}

		public static void SetBool(string key, bool value)
		{
			Values[key] = value.ToString();
		}

		public static void Flush()
		{
			File.WriteAllLines(fileName, Values.Select(pair => pair.Key + "=" + pair.Value));
		}
	}
}
