/*
 * Produces five random forecasts for the five days after today and serves them either as Get's
 * action result, wrapped in an already completed task, or as the model of the List view.
 */
namespace API.Controllers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;

    public class WeatherForecastController : Controller
    {
        private static readonly string[] Summaries =
            { "Freezing", "Bracing", "Chilly", "Cool", "Mild", "Warm", "Balmy", "Hot", "Sweltering", "Scorching" };

        public Task<ActionResult<IEnumerable<WeatherForecast>>> Get()
            => Task.FromResult(new ActionResult<IEnumerable<WeatherForecast>>(Forecasts()));

        public IActionResult List() => View(Forecasts());

        private static WeatherForecast[] Forecasts()
            => Enumerable.Range(1, 5).Select(index => new WeatherForecast
            {
                Date = DateTime.Today.AddDays(index),
                TemperatureC = Random.Shared.Next(-20, 55),
                Summary = Summaries[Random.Shared.Next(Summaries.Length)]
            }).ToArray();
    }
}
