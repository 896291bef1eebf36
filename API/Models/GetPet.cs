/*
 * Pet as handed to the search view: the stored fields without Id.
 */
namespace API.Models
{
    public class GetPet
    {
        public string Name { get; set; }

        public int Age { get; set; }
    }
}
