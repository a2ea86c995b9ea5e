/*
 * Maps between a model and a validatable view model; the base versions only create fresh
 * instances. The parameterless GetViewModel blocks on ValidateAsync, so its result has already
 * been validated.
 */
using Common.Model;

namespace e_spis_Outlook_plugin
{
    public class BaseRepository<TModel, TViewModel> : IRepository<TModel, TViewModel> where TModel : class, new() where TViewModel : ValidatableModel, new()
    {
		#region Virtual methods

		public virtual TViewModel GetViewModel()
		{
			var obj = GetViewModel(GetModel());
			obj.ValidateAsync().Wait();
			return obj;
		}

		public virtual TViewModel GetViewModel(TModel model)
		{
			return new TViewModel();
		}

		public virtual TModel GetModel()
		{
			return new TModel();
		}

		public virtual TModel GetModel(TViewModel viewModel)
		{
			return GetModel();
		}


		#endregion
    }
}
