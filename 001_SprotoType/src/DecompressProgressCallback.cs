/*
 * Callback signatures for reporting progress, errors, completion and finished files during
 * decompression.
 */
using System.Collections.Generic;

/// <summary>
/// nowCount and allCount both default to 1 when omitted.
/// </summary>
public delegate void DecompressProgressCallback(string name, float progress, int nowCount = 1, int allCount = 1);
public delegate void DecompressErrorCallback(string name, string msg);
public delegate void DecompressEndCallback(string newVersion);
public delegate void DecompressFileCallback(string file, string newVersion = null, bool lastPatch = false, List<string> unpackFiles = null);
