/*
 * Builds the model for attaching selected mails. GetModel() combines user settings from
 * NastaveniRepository with the attachments of every MailInfo in MailInfos, so MailInfos must be
 * set before it is called. The two mapping overloads copy that model to a view model with an
 * observable attachment collection, and back.
 */
using System;
using System.Collections.Generic;
using Office = Microsoft.Office.Interop.Outlook;
using System.Linq;
using Common.Repository;
using Common.Model;
using System.Collections.ObjectModel;

namespace e_spis_Outlook_plugin
{
	public interface IPripojitRepository
	{
		List<Office.MailItem> MailItems { get; set; }

		List<MailInfo> MailInfos { get; set; }

		PripojitViewModel GetViewModel();

		PripojitViewModel GetViewModel(PripojitModel model);

		PripojitModel GetModel();

		PripojitModel GetModel(PripojitViewModel model);

	}

	public class PripojitRepository : BaseRepository<PripojitModel, PripojitViewModel>, IPripojitRepository
	{
		private readonly NastaveniRepository _nastaveniRepository;

		public List<Office.MailItem> MailItems { get; set; }

		public List<MailInfo> MailInfos { get; set; }

		public PripojitRepository(NastaveniRepository nastaveniRepository)
		{
			_nastaveniRepository = nastaveniRepository;
		}

		public override PripojitViewModel GetViewModel()
		{
			return base.GetViewModel();
		}

		public override PripojitViewModel GetViewModel(PripojitModel model)
		{
			PripojitViewModel viewModel = new PripojitViewModel
			{
				Uzivatel = model.Uzivatel,
				FunkcniMisto = model.FunkcniMisto,
				FunkcniMistoKod = model.FunkcniMistoKod,
				Drzitel = model.Drzitel
			};

			// The view model gets its own observable collection, so adding or removing items in
			// the UI does not change the model's sequence.
			viewModel.Prilohy = new ObservableCollection<PrilohaModel>(model.Prilohy);
			viewModel.Uid = model.Uid;

			return viewModel;
		}

		public override PripojitModel GetModel()
		{
			var model = new PripojitModel();
			List<MailInfo> infos = MailInfos;
			// At least one mail is required, and several are allowed here, unlike
			// ZaevidovatRepository.
			if (!infos.Any())
			{
				throw new Exception(Properties.Resources.ZadnaDZ);
			}

			var nastaveni = _nastaveniRepository.GetModel();

			model.Uzivatel = nastaveni.Uzivatel;
			model.FunkcniMisto = nastaveni.FunkcniMisto;
			model.FunkcniMistoKod = nastaveni.FunkcniMistoKod;
			// The holder text is the user followed by the function place in brackets, e.g. "U
			// (F)".
			model.Drzitel = $"{model.Uzivatel} ({model.FunkcniMisto})";

			// Attachments of all mails are flattened into one sequence. SelectMany is deferred, so
			// the sequence is read only when enumerated, e.g. when GetViewModel copies it.
			model.Prilohy = infos.SelectMany(i => i.Prilohy);
			model.IsDrzitelReadOnly = true;
			model.IsPrilohyReadOnly = true;

			return model;
		}

		public override PripojitModel GetModel(PripojitViewModel model)
		{
			var pripojit = new PripojitModel
			{
				Uzivatel = model.Uzivatel,
				FunkcniMisto = model.FunkcniMisto,
				FunkcniMistoKod = model.FunkcniMistoKod,
				Drzitel = model.Drzitel
			};

			pripojit.Prilohy = model.Prilohy.ToList();
			pripojit.Uid = model.Uid;

			return pripojit;
		}
	}
}
