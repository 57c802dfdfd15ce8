using System;
using Microsoft.Win32;
using Xunit;

namespace App.Tests
{
	/// <summary>
	/// ShellNative's registry jobs on Mono's own registry. The key and value names are the hidden
	/// strings the code uses, so each name here is built from the same bytes as in ShellNative.
	/// </summary>
	public class ShellNativeTests
	{
		private static readonly string ClassRoot = ByteText.Decode(new byte[]{9, 59, 95, 94, 95, 63, 125, 93, 126, 13});
		private static readonly string FilterRoot = ByteText.Decode(new byte[]{9, 59, 95, 94, 95, 63, 125, 93, 126, 62, 42, 32, 10, 60, 96, 32, 123, 10, 40, 92, 95, 62, 62, 62, 94, 33, 40, 32, 10, 62, 91, 94, 94, 33, 37, 32, 91, 38, 96, 13, 94, 34, 96, 93, 9, 59, 96, 13, 94, 33, 37, 92, 10, 13, 124, 13, 9, 58, 41, 32, 91, 58, 125, 92, 9, 33, 41, 92, 58, 46, 125, 41, 124, 94, 36, 123, 95, 42, 92, 96, 59, 38, 62, 35, 125, 36, 10});
		private static readonly string FilterData = ByteText.Decode(new byte[]{9, 38, 33, 35, 37, 42, 92, 94, 60, 124, 91, 95, 91, 42, 92, 96, 10});
		private static readonly string Merit = ByteText.Decode(new byte[]{124, 34, 63, 36, 93, 39, 126, 33, 10});

		[Fact]
		public void SetsTheMeritInARegisteredFiltersData()
		{
			string clsid = Guid.NewGuid().ToString();
			string key = FilterRoot + Braced(clsid);
			try
			{
				Write(key, FilterData, new byte[]{2, 0, 0, 0, 0, 0, 0x20, 0, 9, 9}, RegistryValueKind.Binary);
				Assert.True(ShellNative.RegisterRootKeys(true, clsid));
				Assert.True(ShellNative.SetRegisteredBinary(clsid, "600000"));
				Assert.Equal(new byte[]{2, 0, 0, 0, 0, 0, 0x60, 0, 9, 9}, Read(key, FilterData));
			}
			finally
			{
				Registry.ClassesRoot.DeleteSubKeyTree(key, false);
			}
		}

		[Fact]
		public void ReadsAClassNameAndMeritBack()
		{
			string clsid = Guid.NewGuid().ToString();
			string key = ClassRoot + Braced(clsid);
			try
			{
				Write(key, "", "Test filter", RegistryValueKind.String);
				Write(key, Merit, 0x600000, RegistryValueKind.DWord);
				Assert.Equal("Test filter", ShellNative.ReadDefaultValue(clsid, false));
				Assert.NotEqual("", ShellNative.ReadRegisteredValue(clsid));
			}
			finally
			{
				Registry.ClassesRoot.DeleteSubKeyTree(key, false);
			}
		}

		/// <summary>
		/// The code finds the filter by the root and class id joined into one name, and deletes the
		/// class id below the opened root. With the hidden-string stand-in these are two keys, so
		/// both are made.
		/// </summary>
		[Fact]
		public void UnregistersAFilterAndItsClassKey()
		{
			string clsid = Guid.NewGuid().ToString();
			string[] keys = { FilterRoot + Braced(clsid), FilterRoot + "\\" + Braced(clsid), ClassRoot + "\\" + Braced(clsid) };
			try
			{
				foreach (string key in keys)
				{
					Registry.ClassesRoot.CreateSubKey(key).Close();
				}
				Assert.True(ShellNative.UnregisterComponent(true, "", clsid));
				Assert.Null(Registry.ClassesRoot.OpenSubKey(keys[1]));
				Assert.Null(Registry.ClassesRoot.OpenSubKey(keys[2]));
			}
			finally
			{
				foreach (string key in keys)
				{
					Registry.ClassesRoot.DeleteSubKeyTree(key, false);
				}
				foreach (string root in new[] { FilterRoot, ClassRoot })
				{
					RegistryKey opened = Registry.ClassesRoot.OpenSubKey(root);
					bool empty = opened != null && opened.SubKeyCount == 0 && opened.ValueCount == 0;
					opened?.Close();
					if (empty)
					{
						Registry.ClassesRoot.DeleteSubKey(root);
					}
				}
			}
		}

		[Fact]
		public void AMissingClassReadsEmptyAndIsNeitherWrittenNorUnregistered()
		{
			string clsid = Guid.NewGuid().ToString();
			Assert.Equal("", ShellNative.ReadRegisteredValue(clsid));
			Assert.Equal("", ShellNative.ReadDefaultValue(clsid, false));
			Assert.False(ShellNative.SetRegisteredBinary(clsid, "600000"));
			Assert.False(ShellNative.SetRegisteredValueForArch(clsid, "600000", 0));
			Assert.False(ShellNative.UnregisterComponent(true, "", clsid));
			Assert.Null(Registry.ClassesRoot.OpenSubKey(ClassRoot + Braced(clsid)));
		}

		[Fact]
		public void AShortFilterDataOrABadMeritTextChangesNothing()
		{
			string clsid = Guid.NewGuid().ToString();
			string key = FilterRoot + Braced(clsid);
			try
			{
				Write(key, FilterData, new byte[]{2, 0, 0, 0}, RegistryValueKind.Binary);
				Assert.Equal("", ShellNative.ReadRegisteredValue(clsid));
				Assert.False(ShellNative.SetRegisteredBinary(clsid, "600000"));
				Assert.False(ShellNative.SetRegisteredBinary(clsid, "not hex"));
				Assert.Equal(new byte[]{2, 0, 0, 0}, Read(key, FilterData));
			}
			finally
			{
				Registry.ClassesRoot.DeleteSubKeyTree(key, false);
			}
		}

		[Fact]
		public void AClassWithoutFilterDataGetsItsMeritAsAValue()
		{
			string clsid = Guid.NewGuid().ToString();
			string key = ClassRoot + Braced(clsid);
			try
			{
				Registry.ClassesRoot.CreateSubKey(key).Close();
				Assert.True(ShellNative.SetRegisteredValueForArch(clsid, "400000", 0));
				Assert.Equal(0x400000, Read(key, Merit));
				Assert.NotEqual("", ShellNative.ReadRegisteredNumber(clsid, 0));
			}
			finally
			{
				Registry.ClassesRoot.DeleteSubKeyTree(key, false);
			}
		}

		/// <summary>The class id in braces, the braces being hidden strings as in ShellNative.</summary>
		private static string Braced(string clsid)
		{
			return ByteText.Decode(new byte[]{61, 58}) + clsid + ByteText.Decode(new byte[]{61, 33});
		}

		private static void Write(string key, string name, object value, RegistryValueKind kind)
		{
			using (RegistryKey created = Registry.ClassesRoot.CreateSubKey(key))
			{
				created.SetValue(name, value, kind);
			}
		}

		private static object Read(string key, string name)
		{
			using (RegistryKey opened = Registry.ClassesRoot.OpenSubKey(key))
			{
				return opened.GetValue(name);
			}
		}
	}
}
