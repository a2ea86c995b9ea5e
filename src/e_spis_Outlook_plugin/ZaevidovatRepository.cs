/*
 * Prepares the data for registering one mail. GetModel() reads the single MailInfo in MailInfos
 * together with user settings from NastaveniRepository and derives the subject line, counterpart
 * subjects, addressee, delivery time and attachments. The two mapping overloads copy between that
 * model and its view model. Which side becomes the subjects depends on the mail direction: the
 * sender for a received mail, the recipients for a sent one. Display names are split into Jmeno
 * and Prijmeni by GetJmenoPrijmeni and capped at 24 and 35 characters.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Espis.Office.Common.Model;
using Office = Microsoft.Office.Interop.Outlook;
using Common.Model;
using Common.Repository;
using Common.Logging;
using System.Collections.ObjectModel;

namespace e_spis_Outlook_plugin
{
	public class ZaevidovatRepository : BaseRepository<ZaevidovatModel, ZaevidovatViewModel>
	{
		private readonly NastaveniRepository _nastaveniRepository;
		private readonly ILog _log;

		public List<Office.MailItem> MailItems { get; set; }

		public List<MailInfo> MailInfos { get; set; }

		public ZaevidovatRepository(NastaveniRepository nastaveniRepository, ILog log)
		{
			_nastaveniRepository = nastaveniRepository;
			_log = log;
		}

		public override ZaevidovatViewModel GetViewModel(ZaevidovatModel model)
		{
			return new ZaevidovatViewModel
			{
				Drzitel = model.Drzitel,
				Vec = model.Vec,
				Subjekty = new ObservableCollection<SubjektModel>(model.Subjekty),
				Adresat = model.Adresat,
				DatumDoruceni = model.DatumDoruceni,
				Prilohy = new ObservableCollection<PrilohaModel>(model.Prilohy),
				Uzivatel = model.Uzivatel,
				FunkcniMisto = model.FunkcniMisto,
				FunkcniMistoKod = model.FunkcniMistoKod,
				TypEmailu = model.TypEmailu,
				MimeType = model.MimeType,
				ZaevidovatCheckboxEnabled = model.ZaevidovatCheckboxEnabled,
			};
		}

		public override ZaevidovatModel GetModel(ZaevidovatViewModel model)
		{
			return new ZaevidovatModel
			{
				Drzitel = model.Drzitel,
				Vec = model.Vec,
				Subjekty = model.Subjekty.ToList(),
				Adresat = model.Adresat,
				DatumDoruceni = model.DatumDoruceni,
				Prilohy = model.Prilohy.ToList(),
				Uzivatel = model.Uzivatel,
				FunkcniMisto = model.FunkcniMisto,
				FunkcniMistoKod = model.FunkcniMistoKod,
				TypEmailu = model.TypEmailu,
				MimeType = model.MimeType,
				ZaevidovatCheckboxEnabled = model.ZaevidovatCheckboxEnabled,
			};
		}

		public override ZaevidovatModel GetModel()
		{
			var model = new ZaevidovatModel();
			List<MailInfo> infos = MailInfos;
			// Exactly one mail is accepted; none, or more than one, throws with a resource
			// message.
			if (!infos.Any())
			{
				throw new Exception(Properties.Resources.ZadnaDZ);
			}
			if (infos.Count > 1)
			{
				throw new Exception(Properties.Resources.PouzeJednaDZ);
			}
			MailInfo info = infos.First();
			if (info == null)
			{
				throw new InvalidOperationException("Info is null");
			}

			var nastaveni = _nastaveniRepository.GetModel();

			model.Uzivatel = nastaveni.Uzivatel;
			model.FunkcniMisto = nastaveni.FunkcniMisto;
			model.FunkcniMistoKod = nastaveni.FunkcniMistoKod;
			model.Drzitel = $"{model.Uzivatel} ({model.FunkcniMisto})";

			// Vec keeps at most the first 100 characters; a null or shorter subject passes
			// unchanged.
			model.Vec = !string.IsNullOrEmpty(info.Subjekt) && info.Subjekt.Length > 100 ? info.Subjekt.Substring(0, 100) : info.Subjekt;
			model.TypEmailu = info.TypEmailu;

			model.MimeType = "message/rfc822";
			model.MimeType = info.MimeTyp;
			string adresatPrvniPrijatychEmailu = null;

			if (model.TypEmailu == EnumTypEmailu.Prijaty)
			{
				var subjekts = new List<SubjektModel>();
				// Because infos holds exactly one item here, this builds one subject from the
				// sender; a missing sender is logged as fatal and aborts.
				foreach (var item in infos)
				{
					var email = item.Odesilatel;
					if (string.IsNullOrEmpty(email))
					{
						_log.Fatal($"MailInfo.Odesilatel is empty. MailInfo=" + item);
						throw new Exception("Odesílatel emailu nesmí být prázdný.");
					}

					var subjekt = new SubjektModel()
					{
						Email = email,
						Jmeno = GetJmeno(item.EmailNameDict[email], email),
						Prijmeni = GetPrijmeni(item.EmailNameDict[email], email),
						Nazev = string.Empty,
						Typ = EnumTypSubjektu.FO.ToDescription(),
						TypSubjektu = EnumTypSubjektu.FO
					};
					subjekts.Add(subjekt);
				}
				model.Subjekty = subjekts;
				// For a received mail the addressee is the first recipient, or null when there are
				// none.
				adresatPrvniPrijatychEmailu = info.Adresati.FirstOrDefault();
			}
			else if (model.TypEmailu == EnumTypEmailu.Odeslany)
			{
				var subjekts = new List<SubjektModel>();
				foreach (var item in info.Adresati)
				{
					// Empty recipient entries are logged and skipped instead of failing the whole
					// mail.
					if (string.IsNullOrEmpty(item))
					{
						_log.Error($"info.Adresat is empty. MailInfo={info}");
						continue;
					}

					var subjekt = new SubjektModel
					{
						Email = item,
						Jmeno = GetJmeno(info.EmailNameDict[item], item),
						Prijmeni = GetPrijmeni(info.EmailNameDict[item], item),
						Nazev = !string.IsNullOrEmpty(info.Subjekt) && info.Subjekt.Length > 255 ? info.Subjekt.Substring(0, 255) : info.Subjekt,
						Typ = EnumTypSubjektu.FO.ToDescription(),
						TypSubjektu = EnumTypSubjektu.FO

					};
					subjekts.Add(subjekt);
				}
				model.Subjekty = subjekts;
				// For a sent mail the addressee is the sender.
				adresatPrvniPrijatychEmailu = info.Odesilatel;
			}

			// This else branch is also reached for a mail type other than the two handled above,
			// and in that case Subjekty is not assigned here.
			if (!string.IsNullOrEmpty(adresatPrvniPrijatychEmailu))
			{
				model.Adresat = new SubjektModel
				{
					Email = adresatPrvniPrijatychEmailu,
					Jmeno = GetJmeno(info.EmailNameDict[adresatPrvniPrijatychEmailu], adresatPrvniPrijatychEmailu),
					Prijmeni = GetPrijmeni(info.EmailNameDict[adresatPrvniPrijatychEmailu], adresatPrvniPrijatychEmailu),
					Typ = EnumTypSubjektu.FO.ToDescription(),
					TypSubjektu = EnumTypSubjektu.FO,
					Nazev = !string.IsNullOrEmpty(info.Subjekt) && info.Subjekt.Length > 255 ? info.Subjekt.Substring(0, 255) : info.Subjekt
				};
			}
			else
			{
				// udělal jsem, že místo null se vrací prázdný objekt, jenom aby šla validace a zadin výpis výjimky
				model.Adresat = new SubjektModel();
			}

			model.DatumDoruceni = info.CasOdeslani;
			model.Prilohy = info.Prilohy;
			model.ZaevidovatCheckboxEnabled = nastaveni.ZaevidovatCheckboxEnabled;

			return model;
		}

		/// <summary>
		/// Each call runs the full split and keeps one half, so getting both halves splits the name
		/// twice.
		/// </summary>
		public string GetJmeno(string name, string email)
		{
			string jmeno;
			string prijmeni;
			GetJmenoPrijmeni(name, email, out jmeno, out prijmeni);
			return jmeno;
		}

		public string GetPrijmeni(string name, string email)
		{
			string jmeno;
			string prijmeni;
			GetJmenoPrijmeni(name, email, out jmeno, out prijmeni);
			return prijmeni;
		}

		/// <summary>
		/// Both outputs start as the whole name and keep it when no rule applies, e.g. a
		/// single-word name. When the name equals the address, the local part is split on dots and
		/// underscores: "jan.novak" gives Jmeno "jan" and Prijmeni "novak". Otherwise commas, or
		/// else spaces, split the name, with the last part going to Jmeno and the rest to Prijmeni:
		/// "Novak Jan" gives Jmeno "Jan" and Prijmeni "Novak".
		/// </summary>
		public void GetJmenoPrijmeni(string name, string email, out string jmeno, out string prijmeni)
		{
			int maxLengthJmeno = 24;
			int maxLengthPrijmeni = 35;

			jmeno = name;
			prijmeni = name;

			// pokud je predany name stejny jako email, tak nemuzu deleni podle nejakeho znaku resit
			// v takovem pripade pouziju clenu emailove adresy
			if (!string.IsNullOrEmpty(email) && !string.IsNullOrEmpty(name) && email == name)
			{
				string textBeforeAt = email.Split('@')[0];
				string[] parts = textBeforeAt.Split(new[] { ".", "_" }, StringSplitOptions.RemoveEmptyEntries);
				if (parts.Length > 1)
				{
					jmeno = parts.First();
					prijmeni = string.Join(" ", parts.Skip(1));
				}
				else
				{
					// A local part with no separator fills Jmeno with up to 24 characters and only
					// the overflow goes to Prijmeni: 30 characters give 24 and 6, while 10
					// characters leave Prijmeni as the whole address.
					int pocetZnaku = Math.Min(maxLengthJmeno, textBeforeAt.Length);
					jmeno = textBeforeAt.Substring(0, pocetZnaku);
					if (textBeforeAt.Length > pocetZnaku)
					{
						prijmeni = textBeforeAt.Substring(pocetZnaku);
					}
				}
			}
			else if (!string.IsNullOrEmpty(name))
			{
				string[] parts = null;
				if (name.Contains(","))
				{
					parts = name.Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries);
				}
				else if (name.Contains(" "))
				{
					parts = name.Split(new[] { " " }, StringSplitOptions.RemoveEmptyEntries);
				}

				if (parts != null && parts.Length > 1)
				{
					jmeno = parts.Last();
					prijmeni = string.Join(" ", parts.Take(parts.Length -1));
				}
			}

			// Both parts are capped at the validation limits of 24 and 35.
			if (jmeno.Length > maxLengthJmeno)
			{
				jmeno = CutAndReplaceWithThreeDots(jmeno, maxLengthJmeno);
			}

			if (prijmeni.Length > maxLengthPrijmeni)
			{
				prijmeni = CutAndReplaceWithThreeDots(prijmeni, maxLengthPrijmeni);
			}
		}

		private string CutAndReplaceWithThreeDots(string value, int maxLength)
		{
			if (string.IsNullOrEmpty(value))
			{
				return value;
			}
			var text = value;
			if (value.Length > maxLength)
			{
				// The result is exactly maxLength long, e.g. 30 characters with a limit of 24
				// become the first 21 plus three dots.
				text = text.Substring(0, maxLength - 3);
				text = text + "...";
			}
			return text;
		}
	}
}
