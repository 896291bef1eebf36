/*
 * Four tests call the controller's Get action through MyTested's fluent pipeline and assert that
 * exactly five forecasts come back. Each variant reaches the collection differently: as a typed
 * action result, as the raw task, as an ObjectResult with a cast, or as an object result's model.
 */
using API.Controllers;
using FluentAssertions;
using MyTested.AspNetCore.Mvc;
using MyTested.AspNetCore.Mvc.Utilities.Extensions;
using System.Linq;
using System.Threading.Tasks;
using WeatherForecast = API.WeatherForecast;

namespace Tests
{
    public class WeatherForecastControllerTests
    {
        [Xunit.Fact]
        public void GetShouldReturnWeatherForecastItems_Variant_1()
            => MyController<WeatherForecastController>.Instance()
                .Calling(c => c.Get())
                .ShouldReturn()
                .ActionResult<System.Collections.Generic.IEnumerable<WeatherForecast>>(result => result
                    .Passing(model =>
                        model.Count().Should().Be(5)));

        [Xunit.Fact]
        public void GetShouldReturnWeatherForecastItems_Variant_2()
            => MyController<WeatherForecastController>.Instance()
                .Calling(c => c.Get())
                .ShouldReturn()
                .ResultOfType<Task<Microsoft.AspNetCore.Mvc.ActionResult<System.Collections.Generic.IEnumerable<WeatherForecast>>>>(x => x
                    .Passing(task =>
                    {
                        // task.Result blocks until the action completes; Value is filled only when
                        // the action returned the collection itself rather than another
                        // ActionResult, otherwise it is null and Count throws.
                        var model = task.Result.Value;
                        model.Count().Should().Be(5);
                    }));

        [Xunit.Fact]
        public void GetShouldReturnWeatherForecastItems_Variant_3()
            => MyController<WeatherForecastController>.Instance()
                .Calling(c => c.Get())
                .ShouldReturn()
                .ResultOfType<Microsoft.AspNetCore.Mvc.ObjectResult>(x => x
                    .Passing(objectResult =>
                    {
                        objectResult.Should().TryCastTo<System.Collections.Generic.IEnumerable<WeatherForecast>>();

                        // The explicit cast throws InvalidCastException if Value holds some other
                        // type, which fails the test.
                        var model = (System.Collections.Generic.IEnumerable<WeatherForecast>)objectResult.Value;
                        model.Count().Should().Be(5);
                    }));

        [Xunit.Fact]
        public void GetShouldReturnWeatherForecastItems_Variant_4()
            => MyController<WeatherForecastController>.Instance()
                .Calling(c => c.Get())
                .ShouldReturn()
                .Object(result => result
                    .WithModelOfType<System.Collections.Generic.IEnumerable<WeatherForecast>>()
                    .Passing(model =>
                        model.Count().Should().Be(5)));
    }
}
