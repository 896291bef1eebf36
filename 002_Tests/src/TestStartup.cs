namespace Tests
{
    using API;
    using MyTested.AspNetCore.Mvc;
    using Microsoft.Extensions.DependencyInjection;

    /// <summary>
    /// Test startup derives from the API Startup so the full service graph is kept and only the
    /// database registration is replaced.
    /// </summary>
    public class TestStartup : Startup
    {
        /// <summary>
        /// Runs the base service registration, then the mock DbContext replaces the real one
        /// before any controller is built.
        /// </summary>
        public void ConfigureTestServices(IServiceCollection services) 
        {
            base.ConfigureServices(services);
            MockTestDependenciesHelper.AddMockTestDbContext(services);
        }
    }
}
