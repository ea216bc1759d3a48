// Stand-in for Android's main thread and its looper (part of the device): the app's UI work, posted
// work and timers run here, one at a time. A command waits until the work it started is done.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;

namespace Dispositivo
{
    internal class BucleMain
    {
        private static readonly MethodInfo colaDelPool = typeof(ThreadPool).GetMethod("GetQueuedWorkItems", BindingFlags.Static | BindingFlags.NonPublic);

        private readonly object cerrojo = new object();
        private readonly Queue<Action> cola = new Queue<Action>();
        private readonly Queue<Action> trabajosDispositivo = new Queue<Action>();
        private readonly List<Temporizador> temporizadores = new List<Temporizador>();
        private readonly AutoResetEvent senal = new AutoResetEvent(false);
        private readonly Thread hilo;
        private int operaciones;
        private bool detenido;

        public BucleMain()
        {
            hilo = new Thread(Correr) { IsBackground = true, Name = "main" };
            hilo.Start();
        }

        /// <summary>
        /// How long a command waits at most for the work it started (an HTTP call, for instance).
        /// </summary>
        public TimeSpan Limite { get; set; } = TimeSpan.FromSeconds(20);

        /// <summary>
        /// The exception that crashed the app, as Android's "has stopped".
        /// </summary>
        public Exception Fallo { get; private set; }

        /// <summary>
        /// The platform's pass after the queue empties (pages appear, web views load); true when it
        /// sent something to the app.
        /// </summary>
        public Func<bool> AlVaciarse { get; set; }

        public bool EsHiloPrincipal
        {
            get { return Thread.CurrentThread == hilo; }
        }

        public void Publicar(Action accion)
        {
            lock (cerrojo)
            {
                if (Fallo != null || detenido)
                    return;
                cola.Enqueue(accion);
            }
            senal.Set();
        }

        public void Temporizar(TimeSpan intervalo, Func<bool> accion)
        {
            lock (cerrojo)
            {
                if (Fallo != null || detenido)
                    return;
                temporizadores.Add(new Temporizador { Intervalo = intervalo, Vence = DateTime.UtcNow + intervalo, Accion = accion });
            }
            senal.Set();
        }

        /// <summary>
        /// Runs the work on the main thread and waits for its result.
        /// </summary>
        public T Ejecutar<T>(Func<T> trabajo)
        {
            if (EsHiloPrincipal)
                return trabajo();
            T resultado = default(T);
            Exception error = null;
            using (var hecho = new ManualResetEventSlim())
            {
                Action item = () =>
                {
                    try
                    {
                        resultado = trabajo();
                    }
                    catch (Exception ex)
                    {
                        error = ex;
                    }
                    finally
                    {
                        hecho.Set();
                    }
                };
                lock (cerrojo)
                    trabajosDispositivo.Enqueue(item);
                senal.Set();
                hecho.Wait();
            }
            if (error != null)
                throw new InvalidOperationException("The device failed: " + error.Message, error);
            return resultado;
        }

        /// <summary>
        /// Runs a user's action, then the work it started until none is left.
        /// </summary>
        public void Comando(Action accion)
        {
            Medida inicio = Medir();
            Proteger(accion);
            Asentar(inicio);
        }

        public void Detener()
        {
            detenido = true;
            senal.Set();
        }

        internal void IniciarOperacion()
        {
            Interlocked.Increment(ref operaciones);
        }

        internal void TerminarOperacion()
        {
            Interlocked.Decrement(ref operaciones);
        }

        private void Correr()
        {
            SynchronizationContext.SetSynchronizationContext(new ContextoPrincipal(this));
            while (!detenido)
            {
                Action trabajo = null;
                lock (cerrojo)
                {
                    if (trabajosDispositivo.Count > 0)
                        trabajo = trabajosDispositivo.Dequeue();
                }
                if (trabajo != null)
                    trabajo();
                else if (!EjecutarUno())
                    senal.WaitOne(EsperaHastaTemporizador());
            }
        }

        /// <summary>
        /// An exception on the main thread stops the app, as on a phone.
        /// </summary>
        private void Proteger(Action accion)
        {
            try
            {
                accion();
            }
            catch (Exception ex)
            {
                lock (cerrojo)
                {
                    if (Fallo == null)
                        Fallo = ex;
                    cola.Clear();
                    temporizadores.Clear();
                }
            }
        }

        private bool EjecutarUno()
        {
            Action item = null;
            lock (cerrojo)
            {
                if (cola.Count > 0)
                {
                    item = cola.Dequeue();
                }
                else
                {
                    DateTime ahora = DateTime.UtcNow;
                    Temporizador t = temporizadores.Where(x => x.Vence <= ahora).OrderBy(x => x.Vence).FirstOrDefault();
                    if (t != null)
                    {
                        temporizadores.Remove(t);
                        item = () =>
                        {
                            if (t.Accion())
                            {
                                t.Vence = DateTime.UtcNow + t.Intervalo;
                                lock (cerrojo)
                                    temporizadores.Add(t);
                            }
                        };
                    }
                }
            }
            if (item == null)
                return false;
            if (Fallo == null)
                Proteger(item);
            return true;
        }

        private int EsperaHastaTemporizador()
        {
            lock (cerrojo)
            {
                if (temporizadores.Count == 0)
                    return 100;
                double ms = (temporizadores.Min(t => t.Vence) - DateTime.UtcNow).TotalMilliseconds;
                return (int)Math.Max(0, Math.Min(100, ms));
            }
        }

        private void Asentar(Medida inicio)
        {
            DateTime limite = DateTime.UtcNow + Limite;
            int quietos = 0;
            while (Fallo == null && DateTime.UtcNow < limite)
            {
                if (EjecutarUno())
                {
                    quietos = 0;
                    continue;
                }
                bool actualizo = false;
                if (AlVaciarse != null)
                    Proteger(() => actualizo = AlVaciarse());
                if (actualizo)
                {
                    quietos = 0;
                    continue;
                }
                if (HayTrabajo(inicio))
                {
                    quietos = 0;
                    senal.WaitOne(10);
                    continue;
                }
                // Quiet for a few turns: a task about to start or a continuation about to be posted
                // gets its chance.
                if (++quietos >= 3)
                    return;
                senal.WaitOne(10);
            }
        }

        /// <summary>
        /// Work still under way: posted work, timers due soon, async operations (web service calls)
        /// not completed, and background threads busy or queued since the command began.
        /// </summary>
        private bool HayTrabajo(Medida inicio)
        {
            lock (cerrojo)
            {
                if (cola.Count > 0 || temporizadores.Any(t => t.Vence <= DateTime.UtcNow.AddSeconds(3)))
                    return true;
            }
            if (Volatile.Read(ref operaciones) > 0)
                return true;
            Medida ahora = Medir();
            if (ahora.Trabajadores > inicio.Trabajadores || ahora.EntradaSalida > inicio.EntradaSalida)
                return true;
            return PoolConCola();
        }

        private static bool PoolConCola()
        {
            try
            {
                var items = colaDelPool?.Invoke(null, null) as IEnumerable;
                return items != null && items.GetEnumerator().MoveNext();
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static Medida Medir()
        {
            int maxTrabajadores, maxES, trabajadores, es;
            ThreadPool.GetMaxThreads(out maxTrabajadores, out maxES);
            ThreadPool.GetAvailableThreads(out trabajadores, out es);
            return new Medida { Trabajadores = maxTrabajadores - trabajadores, EntradaSalida = maxES - es };
        }

        private struct Medida
        {
            public int Trabajadores;
            public int EntradaSalida;
        }

        private class Temporizador
        {
            public TimeSpan Intervalo;
            public DateTime Vence;
            public Func<bool> Accion;
        }
    }

    /// <summary>
    /// The main thread's synchronization context: awaits on the main thread come back to it, and
    /// async operations (the web service client's calls) are counted until they complete. An async
    /// void method tells it of itself too; that one is not counted, since it may wait for the user.
    /// </summary>
    internal class ContextoPrincipal : SynchronizationContext
    {
        private readonly BucleMain bucle;

        public ContextoPrincipal(BucleMain bucle)
        {
            this.bucle = bucle;
        }

        public override void Post(SendOrPostCallback d, object state)
        {
            bucle.Publicar(() => d(state));
        }

        public override void Send(SendOrPostCallback d, object state)
        {
            bucle.Ejecutar(() =>
            {
                d(state);
                return true;
            });
        }

        public override void OperationStarted()
        {
            if (DeOperacionAsincrona())
                bucle.IniciarOperacion();
        }

        public override void OperationCompleted()
        {
            if (DeOperacionAsincrona())
                bucle.TerminarOperacion();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool DeOperacionAsincrona()
        {
            return new StackFrame(2, false).GetMethod()?.DeclaringType == typeof(AsyncOperation);
        }

        public override SynchronizationContext CreateCopy()
        {
            return this;
        }
    }
}
