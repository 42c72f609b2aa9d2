/*
 * Binds three functions of a native library and offers process-wide helpers around it. Initialize
 * loads the native side with this assembly's path. VerifyNativeModule finds this assembly among
 * the current process's modules and passes its path and base address to VerifyModule, falling back
 * to VerifyModuleFallback, then to a message and Application.Exit when neither entry's library is
 * found. Static flags let Initialize, ShowLockMessage and VerifyNativeModule run their bodies once
 * per process, each set before the work starts.
 */
using System;
using System.Runtime.InteropServices;
namespace NativeRuntime
{
	internal class NativeLoader
	{
		[DllImport("CyleRio.Shop_nat", EntryPoint = "e")]
		public static extern bool VerifyModuleFallback(string path,int baseAddress);
		[DllImport("CyleRio.Shop_nat", EntryPoint = "ABLpD0TT7QCyDZuu")]
		public static extern bool VerifyModule(string path,int baseAddress);
		[DllImport("CyleRio.Shop_nat.dll", EntryPoint = "AChq")]
		public static extern void LoadNative(string path);
		internal static void Initialize()
		{
			if (!initialized)
			{
				initialized = true;
				NativeLoader.LoadNative(typeof(NativeLoader).Assembly.Location);
			}
		}
		internal static void SetFlag(bool value)
		{
		}
		internal static string InvertString(string text)
		{
			string result = "";
			for (int i = 0;i < text.Length;i++)
				result += (char)(255 - (byte)text[i]);
			return result;
		}
		internal static string DecodeString(string encoded)
		{
			byte[] bytes = System.Convert.FromBase64String(encoded);
			// The Base64 bytes are read as UTF-16 little-endian text.
			return System.Text.Encoding.Unicode.GetString(bytes,0,bytes.Length);
		}
		private static bool lockShown = false;
		private static bool initialized = false;
		private static bool verified = false;
		internal static void ShowLockMessage()
		{
			if (!lockShown)
			{
				lockShown = true;
				try
				{
					// Any failure to show the box is swallowed; the flag is already set, so it is
					// not retried.
					System.Windows.Forms.MessageBox.Show(NativeLoader.DecodeString("ZABvAGgAaAAAAA=="),"Lock System");
				}
				catch
				{
				}
			}
		}
		internal static void VerifyNativeModule()
		{
			if (!verified)
			{
				verified = true;
				string location = typeof(NativeLoader).Assembly.Location.ToString();
				int baseAddress = 0;
				System.Diagnostics.Process process = System.Diagnostics.Process.GetCurrentProcess();
				// Stops at the first module whose file name equals the assembly location exactly;
				// if none matches, no verification call is made.
				for (int i = 0;i < process.Modules.Count;i++)
				{
					try
					{
						if (process.Modules[i].FileName.ToString() == location.ToString())
						{
							baseAddress = process.Modules[i].BaseAddress.ToInt32();
							bool result;
							try
							{
								result = NativeLoader.VerifyModule(location,baseAddress);
							}
							catch(System.DllNotFoundException)
							{
								try
								{
									result = NativeLoader.VerifyModuleFallback(location,baseAddress);
								}
								catch(System.DllNotFoundException)
								{
									try
									{
										System.Windows.Forms.MessageBox.Show("Can't find native library!  Please install the  native library to your local directory or to your system(32) directory.","'CyleRio.Shop_nat.dll' not found!");
										System.Windows.Forms.Application.Exit();
										System.Windows.Forms.Application.DoEvents();
									}
									catch
									{
									}
								}
							}
							break;
						}
					}
					catch(System.DllNotFoundException)
					{
					}
				}
			}
		}
	}
}
