/*
 * Lists pets whose age falls within optional inclusive bounds as the model of an MVC view,
 * projecting each to GetPet so the stored Id is left out.
 */
namespace API.Controllers
{
    using System.Linq;
    using API.Data;
    using API.Models;
    using Microsoft.AspNetCore.Mvc;

    public class AdoptionController : Controller
    {
        private readonly ApplicationDbContext context;

        public AdoptionController(ApplicationDbContext context) => this.context = context;

        public IActionResult Search(string minAge, string maxAge)
        {
            var pets = context.Pets.AsQueryable();
            // A bound that does not parse, such as null, empty or "old", adds no filter instead of
            // failing the request.
            if (int.TryParse(minAge, out var min))
            {
                pets = pets.Where(pet => pet.Age >= min);
            }

            if (int.TryParse(maxAge, out var max))
            {
                pets = pets.Where(pet => pet.Age <= max);
            }

            return View(pets.Select(pet => new GetPet { Name = pet.Name, Age = pet.Age }).ToList());
        }
    }
}
