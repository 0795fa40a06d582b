/*
 * An attribute class whose constructor stores the given Type in a private field.
 */
namespace Daldalin.Audio {
using System;

public class MonoPInvokeCallbackAttribute : System.Attribute {
  private Type type;
  public MonoPInvokeCallbackAttribute(Type t) {
    type = t;
  }
}
}
