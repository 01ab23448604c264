/*
 * Defines two values that tell a request apart from a response.
 */
namespace ZenlaZo.Helper {
      public enum LoggerAction
      {
        REQUEST,
        RESPONSE,
      }
}
