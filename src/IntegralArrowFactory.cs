/*
 * Supplies the base factory's arrows by cloning the assigned prefab and adding an IntegralArrow
 * that carries this factory's Integral value. Without a prefab it returns null, and the base
 * factory then skips that spawn.
 */
using System;
using UnityEngine;

public class IntegralArrowFactory : ArrowsFactory {
    public int Integral;
    
    protected override Arrow CreateArrow()
    {
        if(ArrowPrefab_ != null)
        {
            GameObject obj = UnityEngine.Object.Instantiate(ArrowPrefab_) as GameObject;
            IntegralArrow ia = obj.AddComponent<IntegralArrow>();
            ia.Integral = Integral;
            return ia;
        }
        return null;
    }
}
