using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// Rebuilds explicit navigation every frame so the Use button's Up target follows whichever of
/// equip or unequip is visible.
/// </summary>
public class OptionsNav : MonoBehaviour
{
    
    [SerializeField] Button equip;
    [SerializeField] Button unequip;
    [SerializeField] Button use;

    private void Update()
    {
        var navigationStorage = equip.navigation;
        navigationStorage.mode = Navigation.Mode.Explicit;
        navigationStorage.selectOnDown = use;
        equip.navigation = navigationStorage;




        var vertMigration = equip.navigation;
        vertMigration.mode = Navigation.Mode.Explicit;
        vertMigration.selectOnDown = use;
        equip.navigation = vertMigration;


        // Use's navigation is copied from equip's, so Use also inherits selectOnDown pointing at
        // itself.
        if (equip.IsActive())
        {
            var horzMigration = equip.navigation;
            horzMigration.mode = Navigation.Mode.Explicit;
            horzMigration.selectOnUp = equip;
            use.navigation = horzMigration;
        } 
        if (!equip.IsActive())
        {
            var horzMigration = equip.navigation;
            horzMigration.mode = Navigation.Mode.Explicit;
            horzMigration.selectOnUp = unequip;
            use.navigation = horzMigration; 
        } 
    } 
}
