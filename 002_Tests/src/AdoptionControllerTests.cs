/*
 * Checks that the adoption search applies an age bound only when its text parses as a whole
 * number, using an in-memory database seeded with three pets.
 */
namespace Tests
{
    using System.Collections.Generic;
    using System.Linq;
    using API.Controllers;
    using API.Data;
    using API.Data.Models;
    using API.Models;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.EntityFrameworkCore;
    using Xunit;

    public class AdoptionControllerTests
    {
        [Fact]
        public void SearchKeepsPetsWithinTheBoundsThatAreWholeNumbers()
        {
            var options = new DbContextOptionsBuilder<ApplicationDbContext>()
                .UseInMemoryDatabase(nameof(AdoptionControllerTests)).Options;
            using var context = new ApplicationDbContext(options);
            context.Pets.AddRange(
                new Pet { Name = "Kitten", Age = 1 }, new Pet { Name = "Dog", Age = 5 }, new Pet { Name = "Tortoise", Age = 80 });
            context.SaveChanges();

            string Found(string minAge, string maxAge)
                => string.Join(" ", ((List<GetPet>)((ViewResult)new AdoptionController(context).Search(minAge, maxAge)).Model)
                    .Select(pet => pet.Name));

            Assert.Equal("Dog", Found("5", "5"));
            // The empty maximum does not parse, so only the minimum of 2 holds and the
            // one-year-old kitten drops out.
            Assert.Equal("Dog Tortoise", Found("2", ""));
            Assert.Equal("Kitten Dog", Found("old", "10"));
            // Null and a blank string both fail to parse, so no filter is added and all three pets
            // come back.
            Assert.Equal("Kitten Dog Tortoise", Found(null, " "));
        }
    }
}
