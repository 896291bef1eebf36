/*
 * Registers the API's services as in normal startup, then builds a short-lived provider to check
 * that the controller factory resolves.
 */
using Microsoft.AspNetCore.Mvc.Controllers;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace Tests
{
    public class TestStartup : API.Startup
    {
        public TestStartup(IConfiguration configuration) : base(configuration)
        {
        }
        public void ConfigureTestServices(IServiceCollection services)
        {
            base.ConfigureServices(services);

            ValidateServices(services);
        }

        private static void ValidateServices(IServiceCollection services)
        {
            using var serviceProvider = services.BuildServiceProvider();

            // GetRequiredService throws if IControllerFactory is missing, so a broken registration
            // fails at startup rather than at first controller use.
            serviceProvider.GetRequiredService<IControllerFactory>();
        }
    }
}
