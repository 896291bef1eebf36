/*
 * Replaces the context's database setup with an in-memory store named "Tests"; removing every
 * earlier options configuration first keeps a previously registered provider from being applied
 * alongside it.
 */
namespace Tests
{
    using API.Data;
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using Microsoft.Extensions.DependencyInjection;
    using Microsoft.Extensions.DependencyInjection.Extensions;

    public static class MockTestDependenciesHelper
    {
        public static void AddMockTestDbContext(IServiceCollection services)
            => services.RemoveAll<IDbContextOptionsConfiguration<ApplicationDbContext>>()
                .AddDbContext<ApplicationDbContext>(options => options.UseInMemoryDatabase("Tests"));
    }
}
