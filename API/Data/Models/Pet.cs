/*
 * Stored pet row, keyed by Id under Entity Framework's naming convention.
 */
namespace API.Data.Models
{
    public class Pet
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public int Age { get; set; }
    }
}
