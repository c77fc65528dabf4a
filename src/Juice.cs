/*
 * Starts the game's systems before the first scene loads: a static hook adds this component to a
 * new object kept across scenes, and its Awake loads translations and then runs the static Setup
 * of each Essential<> subclass found by reflection. After that scene loads, a second hook calls
 * Neuron.Refresh.
 */
using UnityEngine;

using System;
using System.Reflection;

public sealed class Juice : Singleton<Juice> {
  protected override void Awake() {
    base.Awake();

    DontDestroyOnLoad(this);

    name = "SYSTEM_OBJECT " + GetType().Name;

    Translator.Load();

    InstantiateEssentials();
  }

  private void InstantiateEssentials() {
    foreach(var type in Assembly.GetExecutingAssembly().GetTypes()) {
      var essentialType = IsEssential(type);
      if(essentialType == null) continue;

      var setupMethod = essentialType.GetMethod("Setup");
      setupMethod.Invoke(null, null);
    }
  }
  
  private Type IsEssential(Type type) {
    if(type.ContainsGenericParameters) return null;
    
    // The walk starts at the base type and moves upward, so JuiceGDPR yields Essential<JuiceGDPR>;
    // open generic types were already skipped above.
    type = type.BaseType;
    while(type != null) {
      if(type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Essential<>)) return type;
      type = type.BaseType;
    }
    return null;
  }

  #region Private Static Methods

  [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
  private static void Setup() {
    if(i != null) return;
    if(ShouldResetOnStart()) Data.Reset();
    new GameObject().AddComponent<Juice>();
  }

  private static bool ShouldResetOnStart() {
    return false;
  }

  [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.AfterSceneLoad)]
  private static void Launch() {
    Neuron.Refresh();
  }

  #endregion Private Static Methods
}
