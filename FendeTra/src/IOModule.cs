namespace FendeTra
{
    /// <summary>
    /// Interfejs modułów komunikacyjnych.
    /// </summary>
    public interface IOModule
    {
        /// <summary>
        /// Uruchomienie modułu.
        /// </summary>
        void Start();
        /// <summary>
        /// Zatrzymanie modułu.
        /// </summary>
        void Stop();
        /// <summary>
        /// Zwraca kolejną wiadomość do wysłania.
        /// </summary>
        /// <returns></returns>
        TMessage GetMessage();
        /// <summary>
        /// Usuwa lub archiwizuje bieżącą wiadomość.
        /// </summary>
        void Remove();
        /// <summary>
        /// Zamyka bieżącą wiadomość.
        /// </summary>
        void Close();

        /// <summary>
        /// Reports whether any outbox holds a file that may be sent now.
        /// </summary>
        bool CanSend();

        /// <summary>
        /// Saves an incoming message into the inbox folder chosen by the inbox rules.
        /// </summary>
        void NewMessage(TMessage m);

		/// <summary>
		/// Stores a delivery receipt for a message that was sent.
		/// </summary>
		void Delivery(TMessage m);
	}

    /// <summary>
    /// Flagi określające typy wiadomości logu.
    /// </summary>
    public enum LogLevels
    {
        /// <summary>
        /// Brak wiadomości logu.
        /// </summary>
        NONE,
        /// <summary>
        /// Wiadomość logu o błędzie.
        /// </summary>
        ERROR,
        /// <summary>
        /// Wiadomość informacyjna dla logu.
        /// </summary>
        INFO,
        /// <summary>
        /// Wiadomość logu stworzona podczas developmentu.
        /// </summary>
        DEBUG
    }

   /// <summary>
   /// Delegat do funkcji zatrzymującej serwer lub main.
   /// </summary>
   /// <param name="restart"></param>
   public delegate void StopHandler(bool restart);
}
