using System;
using UnityPlayer;
using Xunit;
using static GameStartTests;

// Pets, mounts and partners, the pet atlas and collection (jobs 15, 16, 17) as the host plays them,
// in one world entry (the role Hero with the pets of the stand-in's settings: 18001 火狐 at level 5,
// 18002 石龟 at level 3). Each test leaves the home screen as it found it.
public sealed class PetsWorld : IDisposable
{
    public readonly GameServer.Server Server = World();
    public void Dispose() => Stop(Server);
}

[Collection("Engine")]
public class PetsTests : IClassFixture<PetsWorld>
{
    // btnRide opens the pet panel: a head per pet of the settings (its level), the first chosen,
    // its name from its Monster row and its attributes from the settings.
    [Fact]
    public void ThePetPanelListsTheRolesPetsWithTheirNamesLevelsAndAttributes()
    {
        Click("UIFunctions/funcTF/btnRide");
        Shown("UIPetPanel/baseCtrl/18001/leavel", "5");
        Shown("UIPetPanel/baseCtrl/18002/leavel", "3");
        Shown("petBasePetCtrl/_name", "火狐");
        Shown("petBasePetCtrl/txtlevel", "0转5级");
        Shown("UIPetPanel/boxCtrl/hpText", "320/320");
        Shown("UIPetPanel/boxCtrl/txtAtc", "60 + (<color=#00D2FF>0</color>)");
        Click("UIPetPanel/baseCtrl/18002/btn");
        Shown("petBasePetCtrl/_name", "石龟");
        Shown("UIPetPanel/boxCtrl/txtDef", "65 + (<color=#fcff01>0</color>)");
        Click("UIPetPanel/btnClose");
    }
}
