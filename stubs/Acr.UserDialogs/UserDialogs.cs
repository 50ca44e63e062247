// Stand-in for the Acr.UserDialogs package, which is not served here: only the members UPCScanCheck calls.
namespace Acr.UserDialogs
{
    public interface IUserDialogs
    {
        void HideLoading();
    }

    public static class UserDialogs
    {
        public static IUserDialogs Instance { get; } = new NoDialogs();

        // Nothing in the app shows a loading dialog, so there is none to hide.
        class NoDialogs : IUserDialogs
        {
            public void HideLoading()
            {
            }
        }
    }
}
