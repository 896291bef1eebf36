/*
 * Unit tests that build each controller through MyTested's fluent chain, call one action, and
 * assert the result kind: Instance creates the controller, Calling runs the action, and
 * ShouldReturn().View checks that a view came back, optionally with a model type.
 */
namespace Tests
{
    using System.Collections.Generic;
    using API.Controllers;
    using API.Data.Models;
    using API.Models;
    using MyTested.AspNetCore.Mvc;
    using Xunit;

    public class WeatherForecastControllerTests
    {
        /// <summary>
        /// Only the result kind is checked, so any model or view name passes.
        /// </summary>
        [Fact]
        public void ListShouldReturnWeatherForecastItems_Variant_1()
        {
            // Act and
            // Assert
            MyController<WeatherForecastController>
                .Instance()
                .Calling(x => x.List())
                .ShouldReturn()
                .View();
        }

        /// <summary>
        /// Targets AdoptionController.Search and expects a view whose
        /// model is a List of GetPet.
        /// </summary>
        [Fact]
        public void SearchShouldReturnPetItems_Variant_2()
        {
            // Arrange
            var age = "5";

            // Act and
            // Assert
            MyController<AdoptionController>
                .Instance()
                .Calling(h => h.Search(age, age))
                .ShouldReturn()
                .View(v => v.WithModelOfType<List<GetPet>>());
        }

        /// <summary>
        /// The same string "5" feeds both Search arguments, and the view's model must be of type
        /// List of GetPet.
        /// </summary>
        [Fact]
        public void SearchShouldReturnPetItems_Variant_3()
        {
            // Arrange
            var age = "5";

            // Act and
            // Assert
            MyController<AdoptionController>
                .Instance()
                .Calling(h => h.Search(age, age))
                .ShouldReturn()
                .View(v => v.WithModelOfType<List<GetPet>>());
        }
    }
}
