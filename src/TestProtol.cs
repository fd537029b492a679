/*
 * Holds one static byte array, null at start, marked LuaByteBuffer.
 */
using UnityEngine;
using LuaInterface;

public static class TestProtol
{
    [LuaByteBuffer]
    static public byte[] data = null;
}
