/*
 * xUnit tests that drive the program's forms in process. Each test builds a fresh temporary tree
 * as the device and points DEVICE_ROOT and STORAGE_CARD at it. Shortcuts are written to and
 * checked in the current folder. Menus are clicked with PerformClick, and lists are read through
 * the single KListControl on a Main form. Timers whose Tick runs while the message loop or a modal
 * box is up observe those steps.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Ignaz.SplashForm;
using MichyPrima.ManilaDotNetSDK;
using ShortCutCreator;
using SmartDeviceProject1;
using Xunit;

public class ProgramTests : IDisposable
{
    private readonly string device;

    // A device with two programs and a storage card with one, and a working folder of its own,
    // which under Mono is the StartUp and the Start Menu folder.
    public ProgramTests()
    {
        // A new Guid gives each test its own tree, so files from one test never reach another.
        device = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        // Leggimi.txt is not an exe, so the device holds two programs and the card one.
        foreach (string exe in new[] { "Program Files/Agenda/Agenda.exe", "Program Files/Agenda/Leggimi.txt",
            "Program Files/Calcolatrice/Calcolatrice.exe", "Card/Program Files/Giochi/Solitario.exe" })
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(device, exe)));
            File.WriteAllText(Path.Combine(device, exe), "");
        }
        Directory.CreateDirectory(Path.Combine(device, "lavoro"));
        Directory.SetCurrentDirectory(Path.Combine(device, "lavoro"));
        Environment.SetEnvironmentVariable("DEVICE_ROOT", device);
        Environment.SetEnvironmentVariable("STORAGE_CARD", Path.Combine(device, "Card"));
    }

    public void Dispose()
    {
        // The forms are copied out first because disposing a form removes it from OpenForms during
        // the loop.
        foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            form.Dispose();
    }

    private static KListControl Lista(Form main)
    {
        return main.Controls.OfType<KListControl>().Single();
    }

    private string Exe(string nome)
    {
        // For "Agenda" this gives <device>/Program Files/Agenda/Agenda.exe.
        return Path.Combine(device, "Program Files", nome, nome + ".exe");
    }

    [Fact]
    public void Avvio_SplashPoiStart_ExitTermina()
    {
        Stopwatch sw = Stopwatch.StartNew();
        bool startPresto = false, splashVisibile = true, chiuse = false;
        int starts = 0;
        // Ticks arrive while EntryPoint.Invoke runs the message loop. Before 800 ms the tick
        // checks that Start has not opened yet. After 2200 ms it records the state and clicks
        // Exit.
        Timer timer = new Timer { Interval = 100 };
        timer.Tick += delegate
        {
            if (sw.ElapsedMilliseconds < 800)
                startPresto |= Application.OpenForms.OfType<Start>().Any();
            else if (sw.ElapsedMilliseconds > 2200)
            {
                timer.Stop();
                starts = Application.OpenForms.OfType<Start>().Count(f => f.Visible);
                splashVisibile = Application.OpenForms.OfType<FormSplash>().Single().Visible;
                // MenuItems[0] is Exit, whose Application.Exit ends the loop so that Invoke
                // returns.
                Application.OpenForms.OfType<Start>().First().Menu.MenuItems[0].PerformClick();
                chiuse = Application.OpenForms.Count == 0;
            }
        };
        timer.Start();
        typeof(Main).Assembly.EntryPoint.Invoke(null, null);
        Assert.False(startPresto);
        Assert.Equal(1, starts);
        Assert.False(splashVisibile);
        Assert.True(chiuse);
    }

    [Fact]
    public void Start_DeviceEStorageApronoMain_BackChiude()
    {
        Start start = new Start();
        start.Show();
        // MenuItems[1] is Menu; its items [0] and [1] are Device and Storage Card.
        start.Menu.MenuItems[1].MenuItems[0].PerformClick();
        Main device = Application.OpenForms.OfType<Main>().Single();
        Assert.Equal(2, Lista(device).Count);
        device.Menu.MenuItems[0].PerformClick();
        Assert.True(device.IsDisposed);
        start.Menu.MenuItems[1].MenuItems[1].PerformClick();
        Assert.Equal("Solitario", Lista(Application.OpenForms.OfType<Main>().Single())[0].MainText);
    }

    [Fact]
    public void Device_ElencaGliExeSenzaLink()
    {
        // A relative path puts the link in the working folder, and an existing Calcolatrice.lnk
        // leaves only Agenda listed.
        File.WriteAllText("Calcolatrice.lnk", "");
        KListControl lista = Lista(new Main(Root.Device));
        Assert.Equal(1, lista.Count);
        Assert.Equal("Agenda", lista[0].MainText);
        Assert.Equal(Exe("Agenda"), lista[0].SecondaryText);
    }

    [Fact]
    public void Storage_ElencaLaScheda_SchedaSenzaProgrammiOAssenteVuota()
    {
        Assert.Equal(1, Lista(new Main(Root.Storage)).Count);
        Environment.SetEnvironmentVariable("STORAGE_CARD", Path.Combine(device, "lavoro"));
        Assert.Equal(0, Lista(new Main(Root.Storage)).Count);
        // With the variable unset, TrovaStorageCard looks under the device root for a folder
        // marked Temporary, and none is created here.
        Environment.SetEnvironmentVariable("STORAGE_CARD", null);
        Assert.Equal(0, Lista(new Main(Root.Storage)).Count);
    }

    [Fact]
    public void ShortCut_CreaILinkMancanti_EContaSoloQuelli()
    {
        Main main = new Main(Root.Device);
        main.Show();
        Lista(main)[0].Checked = true;
        Lista(main)[1].Checked = true;
        // The link is written after the list is built, so both rows stay checked, yet this file
        // must keep its content.
        File.WriteAllText("Calcolatrice.lnk", "esistente");
        string messaggio = null;
        Timer timer = new Timer { Interval = 100 };
        timer.Tick += delegate
        {
            // The message box is modal, so this tick finds it as the first open form that is not a
            // Main. Closing it lets PerformClick return.
            Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !(f is Main));
            if (box == null)
                return;
            timer.Stop();
            messaggio = box.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                .Select(c => c.GetValue(box) as string).First(t => t != null && t.EndsWith("created!"));
            box.Close();
        };
        timer.Start();
        main.Menu.MenuItems[1].MenuItems[1].PerformClick();
        string atteso = "\"" + Exe("Agenda") + "\"";
        // The expected content follows CreaShrtCut: the length of the quoted path, '#', then the
        // quoted path.
        Assert.Equal(atteso.Length + "#" + atteso, File.ReadAllText("Agenda.lnk"));
        Assert.Equal("esistente", File.ReadAllText("Calcolatrice.lnk"));
        Assert.Equal("1 shorcut created!", messaggio);
    }
}
