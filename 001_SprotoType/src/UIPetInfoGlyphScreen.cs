/*
 * Shows a pet's glyph panel: a four-cell reusable layout of glyph slots and four stat lines that
 * split each stat into a base and a glyph bonus. OnInit reads the pet from the parameter.
 * InitScreen must set the layout's cell type and callback before ShowInfo rebuilds it, because the
 * rebuild drives OnUpdateItem, which hands each cell the pet and its index.
 */
using Data;
using SprotoType;

/// <summary>
/// Carries the pet whose glyph data the screen shows.
/// </summary>
public class UIPetInfoGlyphScreenParameter : ScreenParameter
{
    public PetInfo pet;
    public UIPetInfoGlyphScreenParameter(PetInfo _pet)
    {
        pet = _pet;
    }
}

public class UIPetInfoGlyphScreen : SubScreenBase
{
    private UIPetInfoGlyphCtrl m_Ctrl;
    private UIPetInfoGlyphScreenParameter m_Param;

    public UIPetInfoGlyphScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = (ctrl as UIPetInfoGlyphCtrl);
        // m_Param.pet is read by ShowInfo and by every later cell update, so it is kept for the
        // screen's lifetime.
        m_Param = (param as UIPetInfoGlyphScreenParameter);

        InitScreen();
        ShowInfo(m_Param.pet);
    }

    void ShowInfo (PetInfo pet)
    {
        // Without saved glyph data, the layout keeps the zero cells set by InitScreen and the stat
        // texts are left untouched.
        if (pet.HasPetNewZfSave)
        {
            int count = pet.petNewZfSave.Count;
            // Four cells are always built, one per slot type, whatever the number of saved
            // entries; cells beyond that number show only the slot background.
            m_Ctrl.reuseLayout.cellCount = 4;

            m_Ctrl.reuseLayout.Rebuild(true, false, false, false);
            long hp = 0;
            long atc = 0;
            long def = 0;
            long aig = 0;
            if (pet.petNewZfSave != null)
            {
                // Sums each stat bonus over all saved entries.
                foreach (System.Collections.Generic.KeyValuePair<long, SprotoType.ItemInfo> keyValuePair in pet.petNewZfSave)
                {
                    if (keyValuePair.Value.hpMaxFix != 0)
                    {
                        hp += keyValuePair.Value.hpMaxFix;
                    }
                    if (keyValuePair.Value.physicalAttackFix != 0)
                    {
                        atc += keyValuePair.Value.physicalAttackFix;
                    }
                    if (keyValuePair.Value.physicalDefenseFix != 0)
                    {
                        def += keyValuePair.Value.physicalDefenseFix;
                    }
                    if (keyValuePair.Value.agileFix != 0)
                    {
                        aig += keyValuePair.Value.agileFix;
                    }
                }
            }
            // The pet's stats include the bonuses, so the base is the total minus the summed
            // bonus; e.g. hpMax 500 with bonuses 30 and 20 shows "450 + (50)", with 50 colored.
            long hpMax = pet.hpMax - hp;
            long physicalAttack = pet.physicalAttack - atc;
            long physicalDefense = pet.physicalDefense - def;
            long agile = pet.agile - aig;
            m_Ctrl.hp.text = hpMax.ToString() + " + (<color=#00d8ff>" + hp.ToString() + "</color>)";
            m_Ctrl.atc.text = physicalAttack.ToString() + " + (<color=#ff0000>" + atc.ToString() + "</color>)";
            m_Ctrl.def.text = physicalDefense.ToString() + " + (<color=#36ff00>" + def.ToString() + " </color>)";
            m_Ctrl.aig.text = agile.ToString() + " + (<color=#fff000>" + aig.ToString() + "</color>)";
        }
    }

    void InitScreen()
    {
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UIPetInfoGlyphItemScreen);
        // Uses +=, so each init adds another handler to the layout.
        m_Ctrl.reuseLayout.onUpdateCell += OnUpdateItem;
        m_Ctrl.reuseLayout.cellCount = 0;
    }

    /// <summary>
    /// The cell index becomes the slot number passed to the item screen.
    /// </summary>
    private void OnUpdateItem(SubScreenBase subScreenBase, int index)
    {
        (subScreenBase as UIPetInfoGlyphItemScreen).Updata(m_Param.pet, index);
    }
}
