/*
 * Polls a getter and reports when its value changes, either by running a callback or by pushing
 * the new value to OnChange, never both; polling is manual through Check, or every frame after
 * EveryFrame.
 */
using UnityEngine;
using System.Collections.Generic;
using UniRx;

using System;

public class ObserveValue<T> : IDisposable
{
	private T valu;


	private Func<T> observe;
	

	private bool useAction = false;

	private Action act;
	private Subject<T> subj = new Subject<T>();
	private CompositeDisposable cleanup = new CompositeDisposable();

	public IObservable<T> OnChange{
		get { return subj; }
	}

	public ObserveValue(Func<T > observed){
		observe = observed;
	
	}

	public ObserveValue(Func<T> observed, Action doThis){
		observe = observed;
		act = doThis;
		useAction = true;
	}

	public void Check(){
		

		T current = observe();
		// valu starts at default(T), so a first read equal to that default is not reported.
		if(!EqualityComparer<T>.Default.Equals(current, valu)){
			valu = current;
			if(useAction){
				act();
			}else{
				subj.OnNext(valu);
			}
		}

	}


	public void EveryFrame(){
	
		Observable.EveryUpdate()
			.Subscribe(x=>{
				Check();
			}
		).AddTo(cleanup);

	}

	public void Dispose()
	{
		subj.OnCompleted();
		cleanup.Dispose();
	}

}
