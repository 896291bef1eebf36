/*
 * Entity Framework context over the pets table; its provider and connection come wholly from the
 * injected options.
 */
namespace API.Data
{
    using API.Data.Models;
    using Microsoft.EntityFrameworkCore;

    public class ApplicationDbContext : DbContext
    {
        public ApplicationDbContext(DbContextOptions<ApplicationDbContext> options) : base(options)
        {
        }

        public DbSet<Pet> Pets { get; set; }
    }
}
