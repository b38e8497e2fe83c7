/*
 * Six blend modes as a plain enum, numbered 0 to 5 in declaration order.
 */
using UnityEngine;
using AOT;
public  enum BlendMode
{
    Copy,
    Multiply,
    MultiplyDouble,
    Add,
    AddSmoooth,
    Blend
}
