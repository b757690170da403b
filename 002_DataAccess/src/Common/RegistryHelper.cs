/*
 * Stores and reads string values under per-section subkeys of the per-user application registry
 * key. SaveSetting creates the subkey on demand. GetSetting falls back to the default when the
 * subkey or the value is absent.
 */
using System;
using Microsoft.Win32;
using System.Windows;
using System.Windows.Forms;

namespace Common
{
	public class RegistryHelper
	{
		private static String FormRegKey(String sSect)
		{
			return sSect;
		}

		public static void SaveSetting(String Section, String Key, String Setting)
		{
			String sRegKey=FormRegKey(Section);
			RegistryKey objRegKey=Application.UserAppDataRegistry.CreateSubKey(sRegKey);

			if(objRegKey==null) return;
			try
			{
				objRegKey.SetValue(Key, Setting);
			}
			catch(Exception ex)
			{
				// Write failures are logged and not rethrown, so the caller sees no exception.
				CLogger.WriteLog(ELogLevel.ERROR, string.Format("Section: {0}, Key: {1}, Setting: {2}\n{3}", Section, Key, Setting, ex.ToString()));
			}
			finally
			{
				objRegKey.Close();
			}
		}

		public static String GetSetting(String Section, String Key, String Default)
		{
			if(Default==null)
			{
				Default="";
			}

			String sRegKey=FormRegKey(Section);
			RegistryKey objRegKey=Application.UserAppDataRegistry.OpenSubKey(sRegKey);			
		
			if(objRegKey!=null)
			{				
				Object objValue=objRegKey.GetValue(Key, Default);
				objRegKey.Close();

				if(objValue!=null)
				{
					// A value of another registry type, such as a DWORD, yields null rather than
					// the default.
					if(!(objValue is String))
					{
						// error.... bad registry value
						return null;
					}
					else return (String)objValue;
				}
				else
					return null;
			}
			else
				return Default;
		}
	}
}
