/*
 * A Lens pairs a priority with a transformation. LensedValue applies its lenses to the base value
 * in ascending priority and publishes each recomputed result on lenseChanged when a lens is added.
 * AddLens returns a token whose action removes that lens and republishes.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UniRx;

public class Lens<T> {
	public int priority;
	public Func<T,T> transformation;

	public Lens(int priority, Func<T,T> transformation){
		this.priority = priority;
		this.transformation = transformation;
	}
}

public class LensedValue<T> {
    T value;
    List<Lens<T>> lenses;
    public BehaviorSubject<T> lenseChanged;

    public LensedValue(T initialValue){
        value = initialValue;
        lenses = new List<Lens<T>>();
        lenseChanged = new BehaviorSubject<T>(initialValue);
    }

    public LenseToken AddLens(Lens<T> lens){
        lenses.Add(lens);
         
        lenseChanged.OnNext(GetValue());
        return new LenseToken(()=>{
            lenses.Remove(lens);
            lenseChanged.OnNext(GetValue());
        });
    }

    public T GetValue(){
        T ret;
		// When the value supports ICloneable, the lenses receive its clone rather than the stored
		// value.
		if (value is ICloneable)
			ret = (T)((ICloneable)value).Clone ();
		else
			ret = value;

        // Lower priorities run first: priorities 2, -1, 5 apply as -1, 2, 5. List.Sort is
        // unstable, so equal priorities have no fixed order.
        lenses.Sort((x,y)=>{return x.priority-y.priority;});
        foreach(var lense in lenses){
            ret = lense.transformation(ret);
        }
        return ret;
    }

}
