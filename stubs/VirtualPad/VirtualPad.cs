// Stand-in for the Xbox 360 controller, which these machines lack: an SDL2 virtual game controller attached
// inside the game's own process, so that MonoGame reports a connected pad and reads its buttons, D-pad and
// triggers like a real one. It uses the SDL2 library that MonoGame has already loaded.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;

public static unsafe class VirtualPad
{
    // SDL_GameControllerButton numbers; the triggers are the axes 4 and 5
    static readonly Dictionary<string, int> buttons = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase)
    {
        { "A", 0 }, { "B", 1 }, { "X", 2 }, { "Y", 3 }, { "Back", 4 }, { "Start", 6 },
        { "LB", 9 }, { "RB", 10 }, { "Up", 11 }, { "Down", 12 }, { "Left", 13 }, { "Right", 14 },
    };
    static readonly Dictionary<string, int> triggers = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase)
    {
        { "LT", 4 }, { "RT", 5 },
    };

    static IntPtr sdl, joystick;
    static delegate* unmanaged<uint, uint> wasInit;
    static delegate* unmanaged<int, int, int, int, int> attachVirtual;
    static delegate* unmanaged<int, IntPtr> open;
    static delegate* unmanaged<IntPtr, int, byte, int> setButton;
    static delegate* unmanaged<IntPtr, int, short, int> setAxis;

    public static bool IsAttached => joystick != IntPtr.Zero;

    // Attaches the controller once SDL's game-controller part is up (after new Game1()).
    public static void Attach()
    {
        if (IsAttached) return;
        if (sdl == IntPtr.Zero) Load();
        if (wasInit(0x2000) == 0) throw new InvalidOperationException("SDL's game controllers are not up yet");
        int index = attachVirtual(1, 6, 15, 0);
        joystick = open(index);
        Set("LT", false);
        Set("RT", false);
    }

    // Binds to the SDL2 library that the game has loaded, once.
    static void Load()
    {
        string path = File.ReadLines("/proc/self/maps").Select(l => l.Split(' ', StringSplitOptions.RemoveEmptyEntries))
            .Where(f => f.Length > 5 && f[5].Contains("libSDL2")).Select(f => f[5]).FirstOrDefault()
            ?? throw new InvalidOperationException("SDL2 is not loaded: create the game first");
        sdl = NativeLibrary.Load(path);
        wasInit = (delegate* unmanaged<uint, uint>)NativeLibrary.GetExport(sdl, "SDL_WasInit");
        attachVirtual = (delegate* unmanaged<int, int, int, int, int>)NativeLibrary.GetExport(sdl, "SDL_JoystickAttachVirtual");
        open = (delegate* unmanaged<int, IntPtr>)NativeLibrary.GetExport(sdl, "SDL_JoystickOpen");
        setButton = (delegate* unmanaged<IntPtr, int, byte, int>)NativeLibrary.GetExport(sdl, "SDL_JoystickSetVirtualButton");
        setAxis = (delegate* unmanaged<IntPtr, int, short, int>)NativeLibrary.GetExport(sdl, "SDL_JoystickSetVirtualAxis");
    }

    // Presses (down) or lets go of a button or trigger by its name.
    public static void Set(string name, bool down)
    {
        if (buttons.TryGetValue(name, out int button)) setButton(joystick, button, (byte)(down ? 1 : 0));
        else if (triggers.TryGetValue(name, out int axis)) setAxis(joystick, axis, down ? short.MaxValue : short.MinValue);
        else throw new ArgumentException("no such button: " + name);
    }

    // Plays commands, one a line: NAME presses and releases it, "hold NAME", "release NAME", "wait MS".
    public static void Play(TextReader input)
    {
        string line;
        while ((line = input.ReadLine()) != null)
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            try
            {
                if (words.Length == 1) { Set(words[0], true); Thread.Sleep(80); Set(words[0], false); Thread.Sleep(80); }
                else if (words.Length == 2 && words[0] == "hold") Set(words[1], true);
                else if (words.Length == 2 && words[0] == "release") Set(words[1], false);
                else if (words.Length == 2 && words[0] == "wait") Thread.Sleep(int.Parse(words[1]));
                else if (words.Length > 0) Console.Error.WriteLine("VirtualPad: unknown command: " + line);
            }
            catch (Exception e) when (e is ArgumentException || e is FormatException)
            {
                Console.Error.WriteLine("VirtualPad: " + e.Message);
            }
        }
    }
}

// The .NET startup hook (DOTNET_STARTUP_HOOKS=path/to/VirtualPad.dll): runs inside the unchanged program before
// Main, waits for the game to bring SDL up, attaches the controller and feeds it the lines of standard input.
public static class StartupHook
{
    public static void Initialize()
    {
        new Thread(() =>
        {
            while (true)
            {
                try { VirtualPad.Attach(); break; }
                catch (InvalidOperationException) { Thread.Sleep(100); }
            }
            VirtualPad.Play(Console.In);
        }) { IsBackground = true }.Start();
    }
}
