/*
 * Converts between a stored model and its form's view model, both ways.
 */
namespace Common.Model
{
    public interface IRepository<TModel, TViewModel>
    {
        TViewModel GetViewModel();

        TViewModel GetViewModel(TModel model);

        TModel GetModel();

        TModel GetModel(TViewModel viewModel);
    }
}
