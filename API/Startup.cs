/*
 * Registers MVC with views and a Sqlite-backed context on the DefaultConnection string, then
 * creates the database if missing and routes requests by the default controller, action and id
 * pattern.
 */
namespace API
{
    using API.Data;
    using Microsoft.AspNetCore.Builder;
    using Microsoft.EntityFrameworkCore;
    using Microsoft.Extensions.Configuration;
    using Microsoft.Extensions.DependencyInjection;

    public class Startup
    {
        public Startup(IConfiguration configuration = null) => Configuration = configuration;

        public IConfiguration Configuration { get; }

        public void ConfigureServices(IServiceCollection services)
        {
            services.AddControllersWithViews();
            services.AddDbContext<ApplicationDbContext>(options
                => options.UseSqlite(Configuration.GetConnectionString("DefaultConnection")));
        }

        public void Configure(IApplicationBuilder app, ApplicationDbContext context)
        {
            // EnsureCreated builds the schema from the model only if the database is absent; it
            // does not alter an existing one or apply migrations.
            context.Database.EnsureCreated();
            app.UseRouting();
            app.UseEndpoints(endpoints => endpoints.MapDefaultControllerRoute());
        }
    }
}
