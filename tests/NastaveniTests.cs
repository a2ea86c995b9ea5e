/*
 * Drives the settings workflow without its window. A fresh view model fails validation, gets a
 * place from the records service's list, is saved to the per-user registry key and is read back
 * complete. The other tests check that a missing URL marks saved settings incomplete, how per-user
 * values override or fall back to machine-wide ones under the same key path, how the checkbox
 * setting is parsed, and that a service fault for an unknown user comes back as the service's own
 * text. After each test, both the per-user and the machine key are cleared.
 */
using System.Linq;
using Common.Implementation;
using Common.Model;
using Espis.Office.Common.Model;
using e_spis_Outlook_plugin.Properties;
using Microsoft.Win32;
using Xunit;

namespace e_spis_Outlook_plugin.Tests
{
    /// <summary>
    /// The settings job: UserControlNastaveni's load, "…" and save, below its window.
    /// </summary>
    [Collection("Records service")]
    public class NastaveniTests : AddInTest
    {
        /// <summary>
        /// The same relative path is opened under both HKEY_CURRENT_USER and HKEY_LOCAL_MACHINE, so
        /// tests can write values directly that RegistryRepository must then read.
        /// </summary>
        private const string Key = "Software\\NORRODEX\\ESpisOfficePlugin\\v1.0";
        private readonly RecordsServiceFixture _service;

        public NastaveniTests(RecordsServiceFixture service)
        {
            _service = service;
        }

        public override void Dispose()
        {
            base.Dispose();
            // Tests here also write the machine key, so DeleteLocalMachine follows the base's
            // Delete and no machine value carries over to the next test.
            RegistryRepository.DeleteLocalMachine();
        }

        [Fact]
        public void SavedSettingsReadBackCompleteAfterThePlaceIsPickedFromTheService()
        {
            var viewModel = NastaveniRepository.GetViewModel();
            // The registry is empty at this point, so the view model built from it must fail
            // validation.
            Assert.True(viewModel.HasErrors);
            viewModel.Url = _service.Url;
            viewModel.Uzivatel = "svoboda";

            // "…" connects with the form's unsaved values.
            var parameter = EspisSvcHelper.GetClientParameter(EspisSvcClient, NastaveniRepository);
            // Every connection field is copied from the view model, so the client uses the form's
            // values and not what GetClientParameter read from the registry.
            parameter.TypAutentizace = viewModel.TypAutentizace;
            parameter.Password = viewModel.Heslo;
            parameter.UserName = viewModel.Uzivatel;
            parameter.Url = viewModel.Url;
            parameter.AlwaysTrustServerCert = viewModel.AlwaysTrustServerCert;
            var client = EspisSvcClient.GetClient(parameter);
            var mista = client.FunkcniMista(EspisSvcHelper.GetAutorizace(viewModel.Uzivatel), out var stav);
            EspisSvcClient.ValidateOperaceStav(stav);
            // Each place becomes a FunkcniMistoModel whose NazevKod joins name and code, as in
            // "Odbor finanční (FM-FINANCNI)", and the assert fixes the service's order.
            var picker = mista.Select(i => new FunkcniMistoModel { Nazev = i.FunkcniMistoNazev, Kod = i.FunkcniMistoKod }).ToList();
            Assert.Equal(new[] { "Odbor správní (FM-SPRAVNI)", "Odbor finanční (FM-FINANCNI)" }, picker.Select(i => i.NazevKod));
            // Picking the second entry puts its display text in FunkcniMisto and its code in
            // FunkcniMistoKod, and only the code is checked after the save.
            viewModel.FunkcniMisto = picker[1].NazevKod;
            viewModel.FunkcniMistoKod = picker[1].Kod;

            viewModel.Validate();
            Assert.False(viewModel.HasErrors);
            var model = NastaveniRepository.GetModel(viewModel);
            // The password is set raw on the model; the next check shows the registry value does
            // not hold it as plain text, while GetModel later returns it unchanged.
            model.HesloRaw = "tajne";
            RegistryRepository.Update(model);
            using (var user = Registry.CurrentUser.OpenSubKey(Key))
            {
                Assert.DoesNotContain("tajne", (string)user.GetValue("Password"));
            }

            var saved = NastaveniRepository.GetModel();
            Assert.True(saved.IsNastaveniSet);
            Assert.Equal(_service.Url, saved.Url);
            Assert.Equal("svoboda", saved.Uzivatel);
            Assert.Equal("tajne", saved.Heslo);
            // The authentication type was never set on the form, so this check fixes its default
            // as Windows.
            Assert.Equal(EnumTypAutentizace.Windows, saved.TypAutentizace);
            Assert.Equal("FM-FINANCNI", saved.FunkcniMistoKod);
            // A view model rebuilt from the saved registry now validates, which agrees with
            // IsNastaveniSet.
            Assert.False(NastaveniRepository.GetViewModel().HasErrors);
        }

        [Fact]
        public void SettingsSavedWithoutUrlAreFlaggedIncomplete()
        {
            SaveSettings(_service.Url, "novak", "Podatelna", "FM-PODATELNA");
            var viewModel = NastaveniRepository.GetViewModel();
            // Only the URL is cleared from otherwise complete settings, so this one rule is tested
            // alone.
            viewModel.Url = "";

            viewModel.Validate();
            Assert.True(viewModel.HasErrors);
            Assert.NotEmpty(viewModel.GetErrors("Url"));
            // The invalid values are saved anyway, and IsNastaveniSet must then report the
            // settings as incomplete.
            RegistryRepository.Update(NastaveniRepository.GetModel(viewModel));
            Assert.False(NastaveniRepository.GetModel().IsNastaveniSet);
        }

        [Fact]
        public void PerUserValuesBeatMachineValuesAndEmptyOnesFallBack()
        {
            using (var machine = Registry.LocalMachine.CreateSubKey(Key))
            {
                // Machine-wide values: an authentication type given by name, a place and the
                // policy flag.
                machine.SetValue("Url", "http://127.0.0.1:1/machine");
                machine.SetValue("Authentication", "JmenoHeslo");
                machine.SetValue("FunctionPlace", "Podatelna");
                machine.SetValue("Policy", "1");
            }
            using (var user = Registry.CurrentUser.CreateSubKey(Key))
            {
                user.SetValue("Url", "http://127.0.0.1:2/user");
                // The per-user "7" is not accepted, so the machine's JmenoHeslo is expected; the
                // empty per-user place likewise gives way to the machine's.
                user.SetValue("Authentication", "7");
                user.SetValue("FunctionPlace", "");
                // A password saved in plain text before it was protected still reads.
                user.SetValue("Password", "stare");
            }

            var model = RegistryRepository.Get();
            Assert.Equal("http://127.0.0.1:2/user", model.Url);
            Assert.Equal("Podatelna", model.FunkcniMisto);
            Assert.Equal(EnumTypAutentizace.JmenoHeslo, model.TypAutentizace);
            Assert.Equal("stare", model.Heslo);
            // AlwaysTrustServerCert is set in neither key and reads false, while Policy "1" from
            // the machine key reads true.
            Assert.False(model.AlwaysTrustServerCert);
            Assert.True(model.Policy);

            // With the machine key gone and "7" still stored per user, authentication drops to the
            // default Windows.
            RegistryRepository.DeleteLocalMachine();
            Assert.Equal(EnumTypAutentizace.Windows, RegistryRepository.Get().TypAutentizace);
        }

        [Fact]
        public void CheckboxSettingAcceptsBooleansAndNumbersAndBlocksTheMachineValue()
        {
            using (var machine = Registry.LocalMachine.CreateSubKey(Key))
            {
                // The machine value is true, yet each per-user value below decides on its own,
                // even one that cannot be parsed.
                machine.SetValue("ZaevidovatCheckboxEnabled", "true");
            }
            // "TRUE" and "1" give true; "0", a negative number and a word that is not a boolean
            // all give false rather than the machine's true.
            foreach (var (value, expected) in new[] { ("TRUE", true), ("1", true), ("0", false), ("-3", false), ("ano", false) })
            {
                // The per-user value is rewritten on each pass, so each case sees only its own
                // value.
                using (var user = Registry.CurrentUser.CreateSubKey(Key))
                {
                    user.SetValue("ZaevidovatCheckboxEnabled", value);
                }
                Assert.Equal(expected, RegistryRepository.Get().ZaevidovatCheckboxEnabled);
            }
        }

        [Fact]
        public void UnknownUsersPlacesEndInTheServiceDescription()
        {
            // The service does not know this user name, and place and code are left empty.
            SaveSettings(_service.Url, "neznamy", "", "");
            var client = GetClient();

            // Record.Exception catches whatever the call or the state check throws, so it can be
            // passed to HandleServiceCallException.
            var error = Record.Exception(() =>
            {
                client.FunkcniMista(EspisSvcHelper.GetAutorizace("neznamy"), out var stav);
                EspisSvcClient.ValidateOperaceStav(stav);
            });

            // The returned message is expected to be the service's own description of the fault.
            Assert.Equal("Uživatel 'neznamy' není znám.", EspisSvcClient.HandleServiceCallException(error, Resources.FunkcniMistaNotSucces, true, Log));
        }
    }
}
