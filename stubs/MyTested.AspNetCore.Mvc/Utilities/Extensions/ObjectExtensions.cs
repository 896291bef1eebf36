// Part of the stand-in for the test library MyTested.AspNetCore.Mvc.
namespace MyTested.AspNetCore.Mvc.Utilities.Extensions
{
    public static class ObjectExtensions
    {
        public static TResult TryCastTo<TResult>(this object value) => value is TResult typed ? typed : default;
    }
}
