/*
 * Holds the user and navigation models and a service that, on each call, reads the Navigations
 * configuration section and keeps the entries for the requested application whose Right appears in
 * the user's Rights.
 */
namespace GALREVAN.Identity.Business
{
    public class UserModel
    {
        public Guid ApplicationId { get; set; }
        public List<string> Rights { get; set; }
    }

    public class NavigationModel
    {
        public string Name { get; set; }
        public Guid ApplicationId { get; set; }
        public string Right { get; set; }
    }

    public interface INavigationService
    {
        Task<List<NavigationModel>> GetNavigationOfAnUserAsync(Guid appId, UserModel user);
    }

    public class NavigationService(IConfiguration configuration) : INavigationService
    {
        /// <summary>
        /// For example, entries (A, "Read") and (B, "Read") with appId A and Rights ["Read"] yield
        /// only the first entry, and the rights match is case-sensitive.
        /// </summary>
        public Task<List<NavigationModel>> GetNavigationOfAnUserAsync(Guid appId, UserModel user) =>
            Task.FromResult(configuration.GetSection("Navigations").Get<List<NavigationModel>>()
                .Where(n => n.ApplicationId == appId && user.Rights.Contains(n.Right)).ToList());
    }

    public interface IRightService { }

    public class RightService : IRightService { }
}
