// A stand-in for the test library MyTested.AspNetCore.Mvc, which NuGet here does not serve:
// own code with only the members called.
namespace MyTested.AspNetCore.Mvc
{
    using System;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Http;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Controllers;
    using Microsoft.AspNetCore.Mvc.Infrastructure;
    using Microsoft.Extensions.Configuration;
    using Microsoft.Extensions.DependencyInjection;

    public class MyController<TController>
    {
        private readonly TController controller;

        private MyController(TController controller) => this.controller = controller;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static MyController<TController> Instance()
        {
            var services = new ServiceCollection().AddSingleton<IConfiguration>(new ConfigurationBuilder().Build());
            dynamic startup = ActivatorUtilities.CreateInstance(
                services.BuildServiceProvider(),
                Assembly.GetCallingAssembly().GetTypes().Single(type => type.Name == "TestStartup"));
            startup.ConfigureTestServices(services);
            var provider = services.BuildServiceProvider();
            return new MyController<TController>((TController)provider.GetRequiredService<IControllerActivator>()
                .Create(new ControllerContext
                {
                    HttpContext = new DefaultHttpContext { RequestServices = provider },
                    ActionDescriptor = new ControllerActionDescriptor { ControllerTypeInfo = typeof(TController).GetTypeInfo() }
                }));
        }

        public ActionCall Calling(Func<TController, object> action) => new ActionCall(action(controller));
    }

    public class ActionCall
    {
        private readonly object returned;

        public ActionCall(object returned) => this.returned = returned;

        public ActionCall ShouldReturn() => this;

        public void ActionResult<TModel>(Action<Result<TModel>> assert)
            => Object(result => assert(result.WithModelOfType<TModel>()));

        public void ResultOfType<TResult>(Action<Result<TResult>> assert) => assert(new Result<TResult>(As<TResult>()));

        public void Object(Action<Result<object>> assert) => assert(new Result<object>(As<ObjectResult>().Value));

        public void View() => As<ViewResult>();

        public void View(Action<Result<object>> assert) => assert(new Result<object>(As<ViewResult>().Model));

        private TResult As<TResult>()
        {
            var result = returned is Task task and not TResult
                ? task.GetType().GetProperty("Result").GetValue(task)
                : returned;
            return Result<TResult>.Cast(result is IConvertToActionResult convertible and not TResult
                ? convertible.Convert()
                : result);
        }
    }

    public class Result<TModel>
    {
        private readonly TModel model;

        public Result(TModel model) => this.model = model;

        public void Passing(Action<TModel> assert) => assert(model);

        public Result<TOther> WithModelOfType<TOther>() => new Result<TOther>(Result<TOther>.Cast(model));

        /// <summary>
        /// A type mismatch throws InvalidCastException in this stub, whereas the real library fails
        /// with its own assertion exception.
        /// </summary>
        internal static TModel Cast(object value) => value is TModel typed
            ? typed
            : throw new InvalidCastException($"Expected {typeof(TModel)}, found {value?.GetType().ToString() ?? "null"}.");
    }
}
