/*
 * Stores the plugin settings under one per-user registry key and reads them back, filling gaps
 * from the same key path under the local machine hive. Update and Get both call Create first, so
 * the per-user key exists before any read or write. Get reads the current-user hive first. The
 * machine hive then supplies the Url, authentication type and function place values left empty,
 * always supplies Policy, and supplies ZaevidovatCheckboxEnabled only when the user hive lacks it.
 * Delete and DeleteLocalMachine remove the version key and then prune its parents.
 */
using Common.Logging;
using Common.Model;
using Microsoft.Win32;
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

#pragma warning disable 612
#pragma warning disable 618

namespace e_spis_Outlook_plugin
{
    public class RegistryRepository
    {
        /// <summary>
        /// The three paths are nested, each inside the next; Delete depends on that nesting to
        /// prune from the deepest key outward.
        /// </summary>
        private const string REGISTRY_SUBKEY = "Software\\NORRODEX\\ESpisOfficePlugin\\v1.0";
        private const string REGISTRY_PLUGIN_PATH = "Software\\NORRODEX\\ESpisOfficePlugin";
        private const string REGISTRY_NORRODEX_PATH = "Software\\NORRODEX";

        private const string REGISTRY_URL = "Url";
        private const string REGISTRY_AUTHENTICATION = "Authentication";
        private const string REGISTRY_USERNAME = "UserName";
        private const string REGISTRY_PASSWORD = "Password";
        private const string REGISTRY_ALWAYSTRUSTSERVERCERT = "AlwaysTrustServerCert";
        private const string REGISTRY_FUNCTIONPLACE = "FunctionPlace";
        private const string REGISTRY_FUNCTIONPLACECODE = "FunctionPlaceCode";
        private const string REGISTRY_ZAEVIDOVAT_CHECKBOX_ENABLED = "ZaevidovatCheckboxEnabled";
        private const string REGISTRY_POLICY = "Policy";

        /// <summary>
        /// CreateSubKey opens the key if it exists and creates it otherwise. The handle is closed
        /// at once, and any failure is rethrown unchanged.
        /// </summary>
        public void Create()
        {
            RegistryKey key = null;

            try
            {
                key = Registry.CurrentUser.CreateSubKey(REGISTRY_SUBKEY);
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                if (key != null)
                {
                    key.Close();
                }
            }
        }
       
        /// <summary>
        /// A null model writes nothing. Null strings are written as empty strings, and Get treats
        /// empty as missing. So saving an empty Url still lets a machine-wide Url take effect on
        /// the next read.
        /// </summary>
        public void Update(NastaveniModel model)
        {
            if (model == null)
            {
                return;
            }

            Create();

            RegistryKey key = null;

            try
            {
                key = Registry.CurrentUser.CreateSubKey(REGISTRY_SUBKEY);

                if(key != null)
                {
                    key.SetValue(REGISTRY_URL, model.Url ?? string.Empty);
                    // The enum is stored by name, which is the only form GetValueTypAutentizace
                    // accepts when reading back.
                    key.SetValue(REGISTRY_AUTHENTICATION, model.TypAutentizace.ToString());
                    key.SetValue(REGISTRY_USERNAME, model.Uzivatel ?? string.Empty);
                    key.SetValue(REGISTRY_PASSWORD, ProtectPassword(model.Heslo ?? string.Empty));
                    // A bool passed to SetValue is stored as the string "True" or "False", which
                    // Convert.ToBoolean in Get reads back. Policy and ZaevidovatCheckboxEnabled
                    // are never written here; they are only read.
                    key.SetValue(REGISTRY_ALWAYSTRUSTSERVERCERT, model.AlwaysTrustServerCert);

					key.SetValue(REGISTRY_FUNCTIONPLACE, model.FunkcniMisto ?? string.Empty);
					key.SetValue(REGISTRY_FUNCTIONPLACECODE, model.FunkcniMistoKod ?? string.Empty);

				}
			}
            catch (Exception)
            {
                throw;
            }
            finally
            {
                if (key != null)
                {
                    key.Close();
                }
            }
        }

        public NastaveniModel Get()
        {
            var result = new NastaveniModel();

            Create();

            // Nullable, so a missing or unparsable user value can be told apart and the machine
            // hive gets a chance to supply one before the Windows default applies.
            EnumTypAutentizace? typ = null;

			object valueFromHKCU = null;
			
			using (RegistryKey key = Registry.CurrentUser.OpenSubKey(REGISTRY_SUBKEY))
            {
                if(key != null)
                {
                    result.Url = Convert.ToString(key.GetValue(REGISTRY_URL));
                    typ = GetValueTypAutentizace(Convert.ToString(key.GetValue(REGISTRY_AUTHENTICATION)));
                    result.Uzivatel = Convert.ToString(key.GetValue(REGISTRY_USERNAME));
                    result.Heslo = UnprotectPassword(Convert.ToString(key.GetValue(REGISTRY_PASSWORD)));
                    // Defaults to false when the value is absent, so the server certificate is checked.
                    result.AlwaysTrustServerCert = Convert.ToBoolean(key.GetValue(REGISTRY_ALWAYSTRUSTSERVERCERT, bool.FalseString));

					result.FunkcniMisto = Convert.ToString(key.GetValue(REGISTRY_FUNCTIONPLACE));
					result.FunkcniMistoKod = Convert.ToString(key.GetValue(REGISTRY_FUNCTIONPLACECODE));

					// Kept outside the using block so the machine block can tell whether the user
					// hive had the value. Presence decides, not truthiness: a user value of "0"
					// gives false even when the machine value is "1".
					valueFromHKCU = key.GetValue(REGISTRY_ZAEVIDOVAT_CHECKBOX_ENABLED);

					if (valueFromHKCU != null)
					{
						result.ZaevidovatCheckboxEnabled = GetBool(Convert.ToString(valueFromHKCU), false);
					}
				}
			}

			using (RegistryKey key = Registry.LocalMachine.OpenSubKey(REGISTRY_SUBKEY))
			{
                if(key != null)
                {
                    if(string.IsNullOrEmpty(result.Url))
                    {
                        result.Url = Convert.ToString(key.GetValue(REGISTRY_URL));
                    }

                    if(typ == null)
                    {
                        typ = GetValueTypAutentizace(Convert.ToString(key.GetValue(REGISTRY_AUTHENTICATION)));
                    }
					if (string.IsNullOrEmpty(result.FunkcniMisto))
					{
						result.FunkcniMisto = Convert.ToString(key.GetValue(REGISTRY_FUNCTIONPLACE));
					}
					if (string.IsNullOrEmpty(result.FunkcniMistoKod))
					{
						result.FunkcniMistoKod = Convert.ToString(key.GetValue(REGISTRY_FUNCTIONPLACECODE));
					}

					// Policy is read from the machine hive only. A missing machine key leaves it
					// at whatever NastaveniModel sets by default.
					result.Policy = GetBool(Convert.ToString(key.GetValue(REGISTRY_POLICY)), false);

					if (valueFromHKCU == null)
					{
						result.ZaevidovatCheckboxEnabled = GetBool(Convert.ToString(key.GetValue(REGISTRY_ZAEVIDOVAT_CHECKBOX_ENABLED)), false);
					}
				}
			}

            result.TypAutentizace = typ ?? EnumTypAutentizace.Windows;

			return result;
		}

        /// <summary>
        /// Enum.IsDefined with a string accepts only an exact, case-sensitive member name. A
        /// numeric string such as "1", which TryParse alone would accept, therefore gives null.
        /// </summary>
        private EnumTypAutentizace? GetValueTypAutentizace(string value)
        {
            EnumTypAutentizace? result = null;
            EnumTypAutentizace typ;

            if(!string.IsNullOrEmpty(value) && Enum.IsDefined(typeof(EnumTypAutentizace), value) && Enum.TryParse(value, out typ))
            {
                result = typ;
            }

            return result;
        }

		/// <summary>
		/// Accepts bool text in any case, or an integer where only values above zero count as true.
		/// For example, "1" gives true, while "0" and "-1" give false. Text such as "yes" falls
		/// back to defaultValue.
		/// </summary>
		private static bool GetBool(string value, bool defaultValue)
		{
			if (string.IsNullOrEmpty(value))
			{
				return defaultValue;
			}
			bool boolValue;
			if (bool.TryParse(value, out boolValue))
			{
				return boolValue;
			}
			long longValue;
			if (long.TryParse(value, out longValue))
			{
				return longValue > 0;
			}
			return defaultValue;
		}

		/// <summary>
		/// The password is kept encrypted for the current Windows user (DPAPI), as base64.
		/// </summary>
		private static string ProtectPassword(string value)
		{
			// With the CurrentUser scope and no extra entropy, only the same Windows account can
			// decrypt the value. An empty password still becomes a non-empty base64 string.
			return Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(value), null, DataProtectionScope.CurrentUser));
		}

		/// <summary>
		/// A value that does not decrypt is a password saved in plain text before it was
		/// protected, and is returned as it is.
		/// </summary>
		private static string UnprotectPassword(string value)
		{
			try
			{
				return Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(value), null, DataProtectionScope.CurrentUser));
			}
			catch (Exception ex) when (ex is FormatException || ex is CryptographicException)
			{
				return value;
			}
		}

		/// <summary>
		/// The version key is removed unconditionally. Each parent is removed only if it then has
		/// no subkeys, so sibling keys under a parent survive. Running the steps deepest-first lets
		/// a parent become empty before it is tested.
		/// </summary>
		public void Delete()
        {
            RemoveTree(REGISTRY_SUBKEY, false);
            RemoveTree(REGISTRY_PLUGIN_PATH, true);
            RemoveTree(REGISTRY_NORRODEX_PATH, true);
        }

		public void DeleteLocalMachine()
		{
			RemoveTreeLocalMachine(REGISTRY_SUBKEY, false);
			RemoveTreeLocalMachine(REGISTRY_PLUGIN_PATH, true);
			RemoveTreeLocalMachine(REGISTRY_NORRODEX_PATH, true);
		}

		private static void RemoveTree(string name, bool testSubkeys = false)
		{
			using (var key = Registry.CurrentUser.OpenSubKey(name))
            {
                if(key != null)
                {
                    // Only subkeys block the pruning; values stored directly in the key do not,
                    // and they are deleted along with it.
                    if(testSubkeys && !key.GetSubKeyNames().Any())
                    {
                        Registry.CurrentUser.DeleteSubKeyTree(name);
                    }
                    else if(!testSubkeys)
                    {
						Registry.CurrentUser.DeleteSubKeyTree(name);
                    }
                }
            }
        }

		/// <summary>
		/// Mirrors RemoveTree against the local machine hive, with the same prune-if-empty rule.
		/// </summary>
		private static void RemoveTreeLocalMachine(string name, bool testSubkeys = false)
		{
			using (var key = Registry.LocalMachine.OpenSubKey(name))
			{
				if (key != null)
				{
					if (testSubkeys && !key.GetSubKeyNames().Any())
					{
						Registry.LocalMachine.DeleteSubKeyTree(name);
					}
					else if (!testSubkeys)
					{
						Registry.LocalMachine.DeleteSubKeyTree(name);
					}
				}
			}
		}
    }
}
